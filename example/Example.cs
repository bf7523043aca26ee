// The start: does the engine's part for the garage scene.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class Example
{
	public static void Main(string[] args)
	{
		// Only arguments split by "=" into two parts are stored, so "skinID=3" sets skinID to 3
		// while a bare name like "2" waits for the click loop.
		foreach (string[] pair in args.Select(a => a.Split('=')).Where(p => p.Length == 2))
			PlayerPrefs.SetInt(pair[0], int.Parse(pair[1]));

		// The scene list is static; clearing it keeps objects from earlier runs in the same
		// process out of this one.
		GameObject.scene.Clear();
		GameObject car = new GameObject("Car");
		car.tag = "CarColor";
		Renderer renderer = car.AddComponent<Renderer>();
		Effects effects = new GameObject("Effects").AddComponent<Effects>();
		effects.Prefabs = new GameObject[5];
		effects.Color = new Material[5];
		for (int i = 0; i < 5; i++)
		{
			effects.Prefabs[i] = new GameObject("Effect" + i).AddComponent<PSMeshRendererUpdater>().gameObject;
			effects.Color[i] = new Material();
			// Red is 60 times the index: index 3 gives 180.
			effects.Color[i].SetColor("_Color", new Color32 { r = (byte) (60 * i) });
			// Buttons are named 1 to 5, one above their index.
			effects.carselect[i] = new GameObject("" + (i + 1)).AddComponent<Button>();
			effects.locks[i] = new GameObject("Lock" + i);
			effects.locks[i].SetActive(false);
		}
		typeof(Effects).GetMethod("Awake", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(effects, null);
		effects.GetPrefs();

		// Arguments are matched in order against the names of interactable buttons.
		foreach (Button button in args.SelectMany(a => effects.carselect.Where(b => b.interactable && b.gameObject.name == a)))
		{
			EventSystem.current.currentSelectedGameObject = button.gameObject;
			effects.PickCar();
		}

		Console.WriteLine("skinID {0}, red {1}, on the car: {2}", PlayerPrefs.GetInt("skinID"), renderer.material.GetColor("_ReflectColor").r,
			string.Join(" ", GameObject.scene.Where(o => o.transform.parent == car.transform).Select(o => o.name)));
		// The index overload of Where pairs each button with the lock of the same index.
		Console.WriteLine("locked: " + string.Join(" ", effects.carselect.Where((b, i) => effects.locks[i].activeSelf).Select(b => b.gameObject.name)));
	}
}
