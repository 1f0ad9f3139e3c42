/*
 * Shows one particle of the charge-up effect. It spawns at a random offset above a target at the
 * ball's x and y -582. While the press is held it accelerates back toward that target every 0.02
 * s, shrinking and fading in as it goes. Releasing the press, or arriving within 10 units of the
 * target, destroys it. Its colour is chosen at random from a palette picked by the ball skin's
 * 贴图类型.
 */
using UnityEngine;

public class 蓄力小圆点 : MonoBehaviour
{
    public SpriteRenderer 贴图;//自己
    public Transform 变换;//自己

    private float a; private float b;//大小
    private float da; private float db;//变化率
    private float Da; private float Db;//变化率的变化率
    private float 小球_x; private float 小球_y;
    private float x; private float y;
    private float dx; private float dy; private float dz;
    private float v;
    private float vx; private float vy; //水平、竖直速度
    private float Vx; private float Vy;
    private float R; private float G; private float B;
    private float A; private float dA;//A是透明通道，A越小越透明
    private float 系数;

    void Start()
    {
        // The ball's x is read once, so later ball movement is not followed. This line requires
        // objects named "小球" and "小球_贴图", the latter carrying 小球子.
        小球_x = GameObject.Find("小球").GetComponent<Transform>().position.x;
        小球_y = -582;

        // Integer Random.Range excludes its max, so dx is -200..199 and dy is 10..199, which
        // always puts the start above the target. dz is the straight-line distance.
        dx = Random.Range(-200, 200);
        dy = Random.Range(10, 200);
        dz = Mathf.Sqrt(dx*dx+dy*dy);

        v = Random.Range(5f, 7f);

        // Arrival takes about n = dz / v ticks, with 系数 = 1/n². Example: dx 120, dy 160, dz 200, v
        // 5 gives n 40, so Vx = 0.15 and Vy = 0.2. After 40 ticks the summed x displacement is
        // 0.15 * 40 * 41 / 2 = 123, close to 120.
        dA = v/dz;
        系数 = dA*dA;

        Vx = 2*dx*系数;
        Vy = 2*dy*系数;

        a = 1.5f;
        // b is half to three quarters of a, which makes the dot an ellipse.
        b = Random.Range(0.5f*a, 0.75f*a);

        // The scale uses the same schedule, so it shrinks by about its full size in n ticks. In
        // the example, 0.001875 * 820 ≈ 1.54 ≈ a, so the dot reaches almost zero size on arrival.
        Da = 2f*a*系数;
        Db = 2f*b*系数;

        x = 小球_x+dx;
        y = 小球_y+dy;
        变换.position = new Vector3(x, y, 0f);
        变换.localScale = new Vector3(a, b, 1f);
        // 57.3 converts radians to degrees and aligns the long axis with the line to the target.
        // When dx is 0, the float division gives infinity and the angle becomes 90°.
        变换.rotation = Quaternion.Euler(0f, 0f, 57.3f*Mathf.Atan(dy/dx));

        // Components are given on a 0–255 scale. Case 1 and any unlisted type leave R, G and B at
        // 0.
        switch (GameObject.Find("小球_贴图").GetComponent<小球子>().贴图类型)
        {
            case 0:
                // Random.Range(0,9) yields 0..8, so one of the nine cases below always matches.
                switch(Random.Range(0,9))
                {
                    case 0:
                        R = 255f; G = 255f; B = 255f;
                        break;
                    case 1:
                        R = 242f; G = 164f; B = 21f;
                        break;
                    case 2:
                        R = 255f; G = 255f; B = 0f;
                        break;
                    case 3:
                        R = 254f; G = 50f; B = 0f;
                        break;
                    case 4:
                        R = 221f; G = 187f; B = 119f;
                        break;
                    case 5:
                        R = 170f; G = 204f; B = 238f;
                        break;
                    case 6:
                        R = 0f; G = 152f; B = 254f;
                        break;
                    case 7:
                        R = 51f; G = 153f; B = 0f;
                        break;
                    case 8:
                        R = 255f; G = 0f; B = 255f;
                        break;
                }
                break;
            case 1:
                break;
            case 2:
                switch(Random.Range(0,2))
                {
                    case 0:
                        R = 255f; G = 255f; B = 255f;
                        break;
                    case 1:
                        R = 32f; G = 25f; B = 24f;
                        break;
                }
                break;
            case 3:
                switch(Random.Range(0,3))
                {
                    case 0:
                        R = 255f; G = 255f; B = 255f;
                        break;
                    case 1:
                        R = 255f; G = 215f; B = 178f;
                        break;
                    case 2:
                        R = 255f; G = 175f; B = 200f;
                        break;
                }
                break;
            case 4:
                switch(Random.Range(0,2))
                {
                    case 0:
                        R = 255f; G = 255f; B = 255f;
                        break;
                    case 1:
                        R = 253f; G = 216f; B = 47f;
                        break;
                }
                break;
            case 5:
                switch(Random.Range(0,3))
                {
                    case 0:
                        R = 223f; G = 72f; B = 134f;
                        break;
                    case 1:
                        R = 178f; G = 16f; B = 24f;
                        break;
                    case 2:
                        R = 247f; G = 201f; B = 211f;
                        break;
                }
                break;
            case 6:
                switch(Random.Range(0,2))
                {
                    case 0:
                        R = 255f; G = 255f; B = 255f;
                        break;
                    case 1:
                        R = 250f; G = 159f; B = 77f;
                        break;
                }
                break;
            case 7:
                switch(Random.Range(0,2))
                {
                    case 0:
                        R = 255f; G = 255f; B = 255f;
                        break;
                    case 1:
                        R = 94f; G = 240f; B = 249f;
                        break;
                }
                break;
            case 8:
                switch(Random.Range(0,2))
                {
                    case 0:
                        R = 255f; G = 255f; B = 255f;
                        break;
                    case 1:
                        R = 223f; G = 48f; B = 36f;
                        break;
                }
                break;
            case 9:
                switch(Random.Range(0,2))
                {
                    case 0:
                        R = 255f; G = 255f; B = 255f;
                        break;
                    case 1:
                        R = 255f; G = 18f; B = 18f;
                        break;
                }
                break;
            case 10:
                switch(Random.Range(0,3))
                {
                    case 0:
                        R = 247f; G = 215f; B = 81f;
                        break;
                    case 1:
                        R = 239f; G = 155f; B = 12f;
                        break;
                    case 2:
                        R = 232f; G = 113f; B = 11f;
                        break;
                }
                break;
            case 11:
                switch(Random.Range(0,5))
                {
                    case 0:
                        R = 255f; G = 255f; B = 255f;
                        break;
                    case 1:
                        R = 223f; G = 58f; B = 49f;
                        break;
                    case 2:
                        R = 167f; G = 235f; B = 252f;
                        break;
                    case 3:
                        R = 220f; G = 250f; B = 107f;
                        break;
                    case 4:
                        R = 204f; G = 47f; B = 39f;
                        break;
                }
                break;
            case 12:
                switch(Random.Range(0,2))
                {
                    case 0:
                        R = 246f; G = 235f; B = 90f;
                        break;
                    case 1:
                        R = 112f; G = 70f; B = 150f;
                        break;
                }
                break;
        }

        // The colour is converted to Unity's 0–1 range; alpha starts at 0 so the dot stays
        // invisible until 刷新 fades it in.
        R = R/255;
        G = G/255;
        B = B/255;

        贴图.color = new Color(R, G, B, 0);

        InvokeRepeating("刷新", 0, 0.02f);
    }

    void 刷新()
    {
        if (Input.GetMouseButton(0))
        {
            // Destroy is deferred to the end of the frame, so the rest of this tick still runs.
            if(Mathf.Abs(小球_x-x)<10&&Mathf.Abs(小球_y-y)<10)
            {
                Destroy(gameObject);
            }
            vx += Vx;
            vy += Vy;

            // Velocity builds up by a constant step each tick. Subtracting it moves the dot back
            // by its offset, and x and y are updated in place.
            变换.position = new Vector3(x -= vx, y -= vy, 0);

            da += Da;
            db += Db;

            变换.localScale = new Vector3(a -= da, b -= db, 1f);

            // Alpha rises by 2/n per tick, so it is fully opaque about halfway to the target.
            if(A<1)
            {
                A += 2*dA;
                贴图.color = new Color(R, G, B, A);
            }
        }
        else
        {
            Destroy(gameObject);
        }
    }
}
