// Stand-in for the receiver of the pay server's answers, which is not here: it answers from the orders that
// the pay server stand-in (NetSender) keeps. An order that the server has not seen paid is a failed payment.
using Game;

namespace EEGame {
	public class CYReceiver {
		public static bool PayFailed;

		// true once the last order sent for these goods has its id
		public bool IfGetOrderFinish(string goodsId, out string orderId) {
			string[] order = NetSender.Instance.orders.FindLast(o => o[0] == goodsId);
			orderId = order?[1];
			return order != null;
		}

		// whether the server saw the order paid; if not, the payment failed, and the game is to ask once more
		// whether the goods were bought
		public bool IfPayOrderFinish(string orderId) {
			if (NetSender.Instance.paid.Contains(orderId)) {
				return true;
			}
			PayFailed = true;
			GameDefines.SENDPACKAGAIN = true;
			return false;
		}
	}
}
