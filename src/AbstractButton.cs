/*
 * Base for on-screen buttons: Enable creates a named VirtualButton and keeps its rect, Disable
 * removes it, and subclasses supply Update.
 */
using UnityEngine;
using static CrossPlatformInput;

public abstract class AbstractButton {

	protected VirtualButton m_Button;
	protected Rect m_Rect;


	public abstract void Update();

	public void Enable(string name, bool pairwithinputmanager, Rect rect) {
		m_Button = new VirtualButton(name, pairwithinputmanager);
		this.m_Rect = rect;

	}

	public void Disable() {
		m_Button.Remove();
	}
}
