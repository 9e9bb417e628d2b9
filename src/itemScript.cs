/// <summary>
/// Shared switches of the space builder's shop items. Only what Button's space-builder methods use; nothing in this
/// program reaches it.
/// </summary>
public class itemScript {

	public static bool disable_itemScripty;

	public static int unable_to_buy_timer;
}
