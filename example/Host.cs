// Plays the Unity engine's part: builds the scene, sends Start and Update, feeds the input, moves the bodies.
using System;
using System.Reflection;
using UnityEngine;

public static class Host
{
    public static void Load(int trees)
    {
        // GameObject's constructor adds each object to this static list, so without the clear a
        // second Load would keep the old objects and scene[0] would no longer be the new player.
        GameObject.scene.Clear();
        Application.quitRequested = false;
        // Creation order fixes the indices: Player becomes scene[0] and Camera scene[1], which
        // Main and the tests read.
        var player = new GameObject("Player");
        player.AddComponent<Rigidbody>();
        var controller = player.AddComponent<PlayerController>();
        (controller.speed, controller.rotationSpeed) = (5, 150);
        new GameObject("Camera").AddComponent<CameraController>().player = player;
        new GameObject("Game").AddComponent<GameController>().trees = new Trees { tree = new GameObject("Tree"), n = trees, range = 20 };
        Send("Start");
    }

    public static void Frame(string keys, float mouseX, float mouseY)
    {
        (Input.keys, Input.mouseX, Input.mouseY) = (keys, mouseX, mouseY);
        Send("Update");
        // Update has already run, so a velocity set this frame moves the body in the same frame:
        // (5, 0, 0) at deltaTime 0.02 moves it 0.1 along x. Objects without a Rigidbody add a zero
        // vector.
        foreach (var o in GameObject.scene)
            o.transform.position += (o.GetComponent<Rigidbody>()?.velocity ?? new Vector3()) * Time.deltaTime;
    }

    // The scripts' private Start or Update, called as Unity calls it.
    static void Send(string method)
    {
        // ToArray takes a snapshot, so objects created during these calls join the scene without
        // breaking the loop, but they are not sent the method in this pass.
        foreach (var o in GameObject.scene.ToArray())
            foreach (var c in o.components)
                c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(c, null);
    }

    // Input: a line a frame, KEYS [MOUSE_X [MOUSE_Y]].
    public static void Main(string[] args)
    {
        Load(args.Length > 0 ? int.Parse(args[0]) : 10);
        foreach (var tree in GameObject.scene.FindAll(o => o.name == "Tree(Clone)"))
            Console.WriteLine("tree " + tree.transform.position);
        Transform player = GameObject.scene[0].transform, camera = GameObject.scene[1].transform;
        string line;
        while (!Application.quitRequested && (line = Console.ReadLine()) != null)
        {
            // The appended zeros fill in missing mouse values: "w 3" becomes "w 3 0 0", so mouseX
            // is 3 and mouseY is 0.
            var words = (line + " 0 0").Split(' ', StringSplitOptions.RemoveEmptyEntries);
            Frame(words[0], float.Parse(words[1]), float.Parse(words[2]));
            Console.WriteLine($"player {player.position} yaw {player.eulerAngles.y:F1} camera {camera.position} pitch {camera.eulerAngles.x:F1} yaw {camera.eulerAngles.y:F1}");
        }
    }
}
