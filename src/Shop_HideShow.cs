/// <summary>
/// Whether the space builder's shop is open. Only what Button's space-builder methods use; nothing in this program
/// reaches it.
/// </summary>
public class Shop_HideShow {

	public static bool open;
}
