/// <summary>
/// A StateButton made by ComUICtrl.CreateStateButtonFocus, with the default text size and width.
/// </summary>
public class StateButtonFocus : StateButton
{
}
