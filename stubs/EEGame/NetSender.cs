// Stand-in for the game's link to its pay server, which is not here. The server keeps the orders sent and
// gives each a new id, but never sees one paid: only a test's own call (Paid) marks an order paid.
using System.Collections.Generic;
using Game;

namespace EEGame {
	public class NetSender {
		public static readonly NetSender Instance = new NetSender();

		// the price of removing the ads, a setting of the server
		static internal string Price = "6.00";

		// the orders sent, oldest first: goods id and order id
		internal readonly List<string[]> orders = new List<string[]>();

		internal readonly HashSet<string> paid = new HashSet<string>();

		public void RequestPayAddOrder(string goodsId, int payChannelId, int channelId) {
			orders.Add(new[] { goodsId, "order" + (orders.Count + 1) });
		}

		// the answer whether the goods were bought: IsBuy 1, and the ads are to be removed, or IsBuy 2
		public void SendGetPayIsBuy() {
			bool bought = orders.Exists(order => order[0] == GameDefines.GoodsId && paid.Contains(order[1]));
			GameDefines.IsBuy = bought ? 1 : 2;
			if (bought) {
				GameDefines.ISGONEXT = 5;
			}
		}

		// a test's own call: the payment of this order reaches the server
		internal void Paid(string orderId) {
			paid.Add(orderId);
		}
	}
}
