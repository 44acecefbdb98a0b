/// <summary>
/// Type values shared by the game scripts. Most callers cast them to int.
/// </summary>
public class SXType {

	public enum MOVEDIRECTION { LEFT = 1, RIGHT = 2 }

	public enum USE_TYPE { CONFUSE = 1 }

	// The gas pedal is sent ON as 1.
	public enum SWITCH_STATE { OFF = 0, ON = 1 }

	// These are int constants, not an enum, because Panel___gameBtn compares them with the int
	// totalALL_net.manipulate_type and assigns them to it without a cast. The values follow that
	// int: 0 = touch buttons, 1 = steering by tilting the phone in the hand.
	public static class MANIPULATE_TYPE {
		public const int BUTTON = 0;
		public const int HAND = 1;
	}
}
