// Small working replacements for the CnControls joystick and the CrossPlatformInput asset: the
// on-screen stick's axes are read from Input's axes of the same name, which the host sets.
using System.Collections.Generic;
using UnityEngine;

namespace CnControls
{
	public static class CnInputManager
	{
		public static float GetAxis(string axisName) => Input.GetAxis(axisName);
	}
}

public static class CrossPlatformInput
{
	static readonly Dictionary<string, VirtualButton> buttons = new Dictionary<string, VirtualButton>();

	public static float GetAxis(string name) => Input.GetAxis(name);
	public static bool GetButtonDown(string name) => Input.GetButtonDown(name);
	public static bool ButtonExists(string name) => buttons.ContainsKey(name);

	/// <summary>Registers itself under its name.</summary>
	public class VirtualButton
	{
		public string name { get; }
		public VirtualButton(string name, bool pairWithInputManager)
		{
			this.name = name;
			buttons[name] = this;
		}
		public void Remove() => buttons.Remove(name);
	}
}
