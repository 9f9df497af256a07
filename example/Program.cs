// The start: plays the engine's part for Rotation. It builds the scene, calls Start once, then
// turns each line of standard input into a frame or a UI event and prints the scene after it.
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

// The Scene constructor builds the objects and runs Start before any input is read. The loop
// prints one line per input line and stops when ReadLine returns null at end of input.
Scene scene = new Scene();
string line;
while ((line = Console.ReadLine()) != null) Console.WriteLine(scene.Event(line));

public class Scene
{
    public readonly Rotation rotation = new Rotation();

    public Scene()
    {
        Material def = new Material { name = "def" };
        rotation.def = def;
        rotation.grid = new Material { name = "grid" };
        rotation.valjak = new GameObject();
        rotation.lopta = new GameObject();
        // Both renderers share the one def material, so both shapes print as "def" until a
        // material event replaces it.
        rotation.valjakR = new Renderer { material = def };
        rotation.loptaR = new Renderer { material = def };
        rotation.valjakText = new InputField();
        rotation.loptaText = new InputField();
        rotation.brzinaText = new InputField();
        rotation.valjakToggle = new Toggle();
        rotation.loptaToggle = new Toggle();
        rotation.cameraToggle = new Toggle();
        // Start is invoked only after every field above has been assigned.
        Call("Start");
    }

    /// <summary>Start and Update are private; the engine finds them by name.</summary>
    void Call(string message) =>
        typeof(Rotation).GetMethod(message, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(rotation, null);

    /// <summary>One line of input: "Update [KEY ...]", a field's text and its button, a toggle, or a button.</summary>
    public string Event(string line)
    {
        // A count of 2 keeps everything after the first space together. So "UnosValjak 1 2" gives
        // the text "1 2", and a line with no space gives "".
        string[] parts = line.Split(' ', 2);
        string text = parts.Length > 1 ? parts[1] : "";
        try
        {
            switch (parts[0])
            {
                case "Update":
                    // Clearing first limits the keys to this one frame, and a bare "Update" is a
                    // frame with no keys held. An unknown key name makes Enum.Parse throw before
                    // Update is called.
                    Input.held.Clear();
                    foreach (string key in text.Split(' ', StringSplitOptions.RemoveEmptyEntries))
                        Input.held.Add(Enum.Parse<KeyCode>(key));
                    Call("Update");
                    break;
                case "UnosValjak": rotation.valjakText.text = text; rotation.UnosValjak(); break;
                case "UnosLopta": rotation.loptaText.text = text; rotation.UnosLopta(); break;
                case "Brzina": rotation.brzinaText.text = text; rotation.Brzina(); break;
                // bool.Parse accepts only "true" or "false", in any case, and any other text ends
                // up as an error line.
                case "CameraActive": rotation.CameraActive(bool.Parse(text)); break;
                case "ValjakActive": rotation.ValjakActive(bool.Parse(text)); break;
                case "LoptaActive": rotation.LoptaActive(bool.Parse(text)); break;
                case "Reset": rotation.Reset(); break;
                case "Set": rotation.Set(); break;
                case "loptaMat": rotation.loptaMat(); break;
                case "valjakMat": rotation.valjakMat(); break;
                default: throw new ArgumentException("unknown event " + parts[0]);
            }
        }
        catch (Exception e)
        {
            // Invoke wraps exceptions thrown inside Start or Update, so InnerException carries
            // their message. A direct call has no inner exception, so its own message is used.
            // Changes made before the throw stay, but the state is not printed.
            return "error: " + (e.InnerException ?? e).Message;
        }
        return FormattableString.Invariant(
            $"camera {rotation.transform.rotation.eulerAngles} | valjak {Shape(rotation.valjak, rotation.valjakR)} | lopta {Shape(rotation.lopta, rotation.loptaR)} | toggles {rotation.cameraToggle.isOn} {rotation.valjakToggle.isOn} {rotation.loptaToggle.isOn} | movspeed {rotation.movspeed}");
    }

    /// <summary>
    /// An untouched shape with the def material prints as "(0.00, 0.00, 0.00) (1.00, 1.00, 1.00)
    /// def".
    /// </summary>
    static string Shape(GameObject shape, Renderer renderer) =>
        $"{shape.transform.position} {shape.transform.localScale} {renderer.material.name}";
}
