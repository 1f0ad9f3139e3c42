using System;
using UnityEngine;
using UnityEngine.SceneManagement;

// The host: `dotnet run --project example -- [W H] < commands.txt`.
if (args.Length >= 2)
{
    Screen.width = int.Parse(args[0]);
    Screen.height = int.Parse(args[1]);
}
Engine.Register("小球", 场景.构建);
SceneManager.LoadScene("小球");
string line;
while ((line = Console.ReadLine()) != null)
{
    宿主.执行(line);
}
