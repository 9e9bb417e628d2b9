/// <summary>
/// Saved planets of the space builder. Only what Button's space-builder methods use; nothing in this program reaches
/// it.
/// </summary>
public class SAVE_MANAGER {

	public static int last_randomized_planet_index;
}
