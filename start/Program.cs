/*
 * Drives the game from standard input. It loads the scene and then reads lines until the input
 * ends. A line reading "wait N" runs frames for N seconds. A word such as Component.field reads
 * that field on the Click object by reflection, or sets it first when a value follows. Any other
 * word is sent to the Click object as a message. After each command it prints every scene object's
 * visibility, label text and position.
 */
using System;
using System.Globalization;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The start: plays the scene in the engine stand-in and takes typed lines until the input ends.
/// </summary>
public static class Program
{
    public static void Main()
    {
        GameObject click = Scene.Load();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0)
            {
                continue;
            }
            if (words[0] == "wait")
            {
                Player.Run(float.Parse(words[1], CultureInfo.InvariantCulture));
            }
            else if (words[0].Contains('.'))
            {
                string[] names = words[0].Split('.');
                MonoBehaviour component = click.GetComponent(names[0]);
                FieldInfo field = component.GetType().GetField(names[1]);
                if (words.Length > 1)
                {
                    // The typed text is converted to the field's own type with the invariant
                    // culture, so a float is typed with a dot, as in LandTicPer 0.5.
                    field.SetValue(component, Convert.ChangeType(words[1], field.FieldType, CultureInfo.InvariantCulture));
                }
                Console.WriteLine("{0} = {1}", words[0], field.GetValue(component));
            }
            else
            {
                click.SendMessage(words[0]);
            }
            foreach (GameObject gameObject in Player.objects)
            {
                UILabel label = gameObject.GetComponent<UILabel>();
                Console.WriteLine("{0}: {1}, \"{2}\", {3}", gameObject.name, gameObject.activeSelf ? "shown" : "hidden", label == null ? "" : label.text, gameObject.transform.localPosition);
            }
        }
    }
}
