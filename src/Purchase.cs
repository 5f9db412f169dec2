/// <summary>
/// Held in GameR.purchase; nothing in this code uses it.
/// </summary>
public class Purchase {
}
