/*
 * Holds the purchase state as statics, the order id and the remove-ads flag, along with a helper
 * that clamps up to a minimum.
 */
namespace bririlin.common.main {
	public class AppData {

		static internal string BuyGameorderID;

		static internal int m_IsPaySuccess_removeAD;

		internal ResCom resCom_ = new ResCom();

		static internal int ClampMin(int value, int min) {
			return value < min ? min : value;
		}

		public class ResCom {
			// the touch width of the selection arrows
			internal int[] seb = { 12 };
		}
	}
}
