// Stand-in for the sprite-text UI plug-in (EZ GUI style): pointer input, controls (buttons, text fields, sliders, progress bars) and panels. Nothing is drawn.
using System;
using UnityEngine;

// One pointer (touch) event as a control receives it.
public struct POINTER_INFO
{
	public enum INPUT_EVENT { NO_CHANGE, PRESS, RELEASE, TAP, MOVE, MOVE_OFF, RELEASE_OFF, DRAG }

	public INPUT_EVENT evt;
	public bool active;
	public bool isTap;
	public bool callerIsControl;
	public Vector3 devicePos;
	public Vector3 origPos;
	public Vector3 inputDelta;
	public Ray ray;
	public Ray prevRay;

	// A touch on a control, still on its press position.
	public static POINTER_INFO At(INPUT_EVENT evt, Vector3 screenPos)
	{
		POINTER_INFO ptr = new POINTER_INFO();
		ptr.evt = evt;
		ptr.active = evt == INPUT_EVENT.PRESS || evt == INPUT_EVENT.DRAG;
		ptr.isTap = true;
		ptr.devicePos = screenPos;
		ptr.origPos = screenPos;
		return ptr;
	}
}

public delegate void EZInputDelegate(ref POINTER_INFO ptr);

// Something that takes the input of the controls below it (lists, list items).
public interface IUIContainer
{
	void OnInput(POINTER_INFO ptr);
}

// A control that takes keyboard focus.
public interface IKeyFocusable
{
	string Content { get; }
	void GotFocus();
	void LostFocus();
}

// Base of the controls that are not sprites: panels, list item containers and lists. Click() and
// Drag() are the ways a touch reaches one directly (a panel that takes touches itself).
public class ControlBase : MonoBehaviour
{
	// Set by the game: tells whether a GameObject is one of its cards.
	public static Func<GameObject, bool> IsCardBase;

	protected bool m_controlIsEnabled = true;
	public EZInputDelegate inputDelegate;

	public virtual bool controlIsEnabled
	{
		get { return m_controlIsEnabled; }
		set { m_controlIsEnabled = value; }
	}

	// The nearest list or list item above this control.
	public IUIContainer Container
	{
		get { return UIInput.FindContainer(transform.parent); }
	}

	public bool CanClick
	{
		get { return this != null && gameObject.activeInHierarchy && enabled && m_controlIsEnabled; }
	}

	public bool Click()
	{
		if (!CanClick) return false;
		return UIInput.Click(this, OnInput);
	}

	public bool Drag(Vector3[] screenPoints, bool releasedOn)
	{
		if (!CanClick) return false;
		UIInput.Drag(OnInput, screenPoints, releasedOn);
		return true;
	}

	public virtual void OnInput(POINTER_INFO ptr)
	{
		if (inputDelegate != null) inputDelegate(ref ptr);
		IUIContainer c = Container;
		if (c != null)
		{
			ptr.callerIsControl = true;
			c.OnInput(ptr);
		}
	}
}

static class UIInput
{
	internal static IUIContainer FindContainer(Transform t)
	{
		for (; t != null; t = t.parent)
		{
			foreach (MonoBehaviour mb in t.GetComponents<MonoBehaviour>())
				if (mb is IUIContainer && mb.enabled) return (IUIContainer)mb;
		}
		return null;
	}

	// A touch on c: a press, then (if c is still there) a tap, at c's position.
	internal static bool Click(MonoBehaviour c, Action<POINTER_INFO> onInput)
	{
		Vector3 pos = c.transform.position;
		onInput(POINTER_INFO.At(POINTER_INFO.INPUT_EVENT.PRESS, pos));
		if (c == null || !c.gameObject.activeInHierarchy) return true;
		onInput(POINTER_INFO.At(POINTER_INFO.INPUT_EVENT.TAP, pos));
		return true;
	}

	// A finger pressed at the first screen point, moved over the others and lifted at the last: a press, a drag at each
	// point after the first, then a tap if it never left the first point, else a release (released off the control
	// when releasedOn is false).
	internal static void Drag(Action<POINTER_INFO> onInput, Vector3[] points, bool releasedOn)
	{
		POINTER_INFO ptr = POINTER_INFO.At(POINTER_INFO.INPUT_EVENT.PRESS, points[0]);
		onInput(ptr);
		for (int i = 1; i < points.Length; i++)
		{
			ptr.evt = POINTER_INFO.INPUT_EVENT.DRAG;
			ptr.isTap = ptr.isTap && points[i] == points[0];
			ptr.inputDelta = points[i] - ptr.devicePos;
			ptr.devicePos = points[i];
			onInput(ptr);
		}
		ptr.evt = ptr.isTap ? POINTER_INFO.INPUT_EVENT.TAP : releasedOn ? POINTER_INFO.INPUT_EVENT.RELEASE : POINTER_INFO.INPUT_EVENT.RELEASE_OFF;
		ptr.active = false;
		ptr.inputDelta = Vector3.zero;
		onInput(ptr);
	}
}

// A panel: a group of controls; it takes the touches that land on it.
public class UIPanel : ControlBase
{
	protected bool m_started;

	public virtual void Start()
	{
		m_started = true;
	}
}

// The mesh of a sprite control, which can be hidden on its own.
public class SpriteMesh
{
	readonly SpriteRoot m_sprite;
	bool m_hidden;

	public SpriteMesh(SpriteRoot sprite) { m_sprite = sprite; }

	public bool IsHidden() { return m_hidden; }

	public void Hide(bool tf)
	{
		m_hidden = tf;
		Renderer r = m_sprite.GetComponent<Renderer>();
		if (r != null) r.enabled = !tf;
	}
}

// Base of the sprite controls. Click() is the way a touch reaches it: a press, then a tap, through
// OnInput; a control also passes its input on to its container.
public class AutoSpriteControlBase : SpriteRoot
{
	public enum CONTROL_STATE { NORMAL, OVER, ACTIVE, DISABLED }

	public SpriteText spriteText;
	protected bool m_controlIsEnabled = true;
	protected CONTROL_STATE m_ctrlState = CONTROL_STATE.NORMAL;
	SpriteMesh m_spriteMesh;

	public SpriteMesh spriteMesh
	{
		get
		{
			if (m_spriteMesh == null) m_spriteMesh = new SpriteMesh(this);
			return m_spriteMesh;
		}
	}

	public virtual bool controlIsEnabled
	{
		get { return m_controlIsEnabled; }
		set
		{
			m_controlIsEnabled = value;
			m_ctrlState = value ? CONTROL_STATE.NORMAL : CONTROL_STATE.DISABLED;
		}
	}

	// The label shown on the control.
	public virtual string Text
	{
		get { return spriteText != null ? spriteText.Text : string.Empty; }
		set { if (spriteText != null) spriteText.Text = value; }
	}

	public IUIContainer Container
	{
		get { return UIInput.FindContainer(transform.parent); }
	}

	public override void Start2()
	{
		base.Start2();
		BoxCollider box = GetComponent<BoxCollider>();
		if (box == null) box = gameObject.AddComponent<BoxCollider>();
		box.size = new Vector3(width, height, 0.001f);
	}

	public override void SetSize(float w, float h)
	{
		base.SetSize(w, h);
		BoxCollider box = GetComponent<BoxCollider>();
		if (box != null) box.size = new Vector3(w, h, 0.001f);
	}

	public override void Hide(bool tf)
	{
		base.Hide(tf);
		if (spriteText != null) spriteText.Hide(tf);
	}

	public void Delete()
	{
		Destroy(gameObject);
	}

	// Whether a touch can reach this control now: active, enabled and with its collider on.
	public bool CanClick
	{
		get
		{
			if (this == null || !gameObject.activeInHierarchy || !enabled || !m_controlIsEnabled) return false;
			Collider c = GetComponent<Collider>();
			return c == null || c.enabled;
		}
	}

	// A touch on this control: press, then tap. Returns false if the control cannot take it.
	public bool Click()
	{
		if (!CanClick) return false;
		if (!m_started) Start();
		return UIInput.Click(this, OnInput);
	}

	public virtual void OnInput(POINTER_INFO ptr)
	{
		IUIContainer c = Container;
		if (c != null)
		{
			ptr.callerIsControl = true;
			c.OnInput(ptr);
		}
	}
}

// A button: a tap plays the button sound and runs ButtonCallBack.
public class UIButton : AutoSpriteControlBase
{
	// Played on every button tap; set by the game.
	public static Action s_ButtonSEAction;

	public Action ButtonCallBack;

	public static UIButton Create(string name, Vector3 pos)
	{
		GameObject go = new GameObject(name);
		go.transform.position = pos;
		return go.AddComponent<UIButton>();
	}

	public override void OnInput(POINTER_INFO ptr)
	{
		if (!m_controlIsEnabled)
		{
			base.OnInput(ptr);
			return;
		}
		switch (ptr.evt)
		{
			case POINTER_INFO.INPUT_EVENT.PRESS:
			case POINTER_INFO.INPUT_EVENT.DRAG:
				m_ctrlState = CONTROL_STATE.ACTIVE;
				break;
			case POINTER_INFO.INPUT_EVENT.TAP:
				m_ctrlState = CONTROL_STATE.NORMAL;
				if (s_ButtonSEAction != null) s_ButtonSEAction();
				if (ButtonCallBack != null) ButtonCallBack();
				break;
			case POINTER_INFO.INPUT_EVENT.RELEASE:
			case POINTER_INFO.INPUT_EVENT.RELEASE_OFF:
			case POINTER_INFO.INPUT_EVENT.MOVE_OFF:
				m_ctrlState = CONTROL_STATE.NORMAL;
				break;
		}
		if (this != null) base.OnInput(ptr);
	}
}

// A text field: keeps its text, and runs its focus, validation and commit delegates. The Player
// types through Click() (focus) and Type(text) (input, commit).
public class UITextField : AutoSpriteControlBase, IKeyFocusable
{
	public delegate string ValidationDelegate(UITextField field, string text);
	public delegate void FocusDelegate(UITextField field);
	public delegate void CommitDelegate(IKeyFocusable control);

	string m_text = string.Empty;
	FocusDelegate m_focusDelegate;
	ValidationDelegate m_validationDelegate;
	CommitDelegate m_commitDelegate;
	bool m_committed;

	public int maxLength;
	public bool password;
	public bool multiline;
	public bool commitOnLostFocus;
	public bool allowClickCaretPlacement;
	public ANCHOR_METHOD caretAnchor = ANCHOR_METHOD.UPPER_LEFT;
	public Vector2 caretSize;
	public Vector3 caretOffset;
	public TextureAnim[] states = new TextureAnim[] { new TextureAnim(), new TextureAnim() };

	public override string Text
	{
		get { return m_text; }
		set
		{
			m_text = value ?? string.Empty;
			if (spriteText != null) spriteText.Text = password ? new string('*', m_text.Length) : m_text;
		}
	}

	public string text
	{
		get { return Text; }
		set { Text = value; }
	}

	public string Content { get { return Text; } }

	public void AddFocusDelegate(FocusDelegate del) { m_focusDelegate += del; }
	public void AddValidationDelegate(ValidationDelegate del) { m_validationDelegate += del; }
	public void AddCommitDelegate(CommitDelegate del) { m_commitDelegate += del; }

	public override void OnInput(POINTER_INFO ptr)
	{
		if (m_controlIsEnabled && ptr.evt == POINTER_INFO.INPUT_EVENT.TAP)
			UIManager.instance.FocusObject = this;
		base.OnInput(ptr);
	}

	public void GotFocus()
	{
		m_committed = false;
		if (m_focusDelegate != null) m_focusDelegate(this);
	}

	public void LostFocus()
	{
		if (commitOnLostFocus && !m_committed) Commit();
	}

	// Keyboard input: the field takes the focus, its new text is cut to maxLength and passed
	// through the validation delegates, then committed and the focus let go. Returns false if the
	// field cannot take a touch.
	public bool Type(string input)
	{
		if (!CanClick) return false;
		if (!m_started) Start();
		if (UIManager.instance.FocusObject != this) UIManager.instance.FocusObject = this;
		string s = input ?? string.Empty;
		if (!multiline) s = s.Replace("\n", string.Empty);
		if (maxLength > 0 && s.Length > maxLength) s = s.Substring(0, maxLength);
		if (m_validationDelegate != null)
			foreach (ValidationDelegate del in m_validationDelegate.GetInvocationList())
				s = del(this, s) ?? string.Empty;
		Text = s;
		Commit();
		if (UIManager.instance.FocusObject == (IKeyFocusable)this) UIManager.instance.FocusObject = null;
		return true;
	}

	public void Commit()
	{
		m_committed = true;
		if (m_commitDelegate != null) m_commitDelegate(this);
	}

	public override void OnDestroy()
	{
		UIManager.instance.DropFocus(this);
		base.OnDestroy();
	}
}

public class UISlider : AutoSpriteControlBase
{
}

public class UIProgressBar : AutoSpriteControlBase
{
}
