// Stand-in for the IAPCross billing plug-in (IAPC.Android.Core, IAPC.Android.Util). It connects and
// loads the inventory in a later frame. Every purchase answers unpaid (a failed result):
// FakeResultInEditor takes effect only in the editor, and the stand-in is in the editor only when a
// test's own call sets InEditor. Consume answers from what was bought.
using System;
using System.Collections.Generic;
using IAPC.Android.Util;
using UnityEngine;

namespace IAPC.Android.Util {

	public class Purchase {
		public string ProductId { get; internal set; }
		public string Token { get; internal set; }
		public string OriginalJson { get; internal set; }
	}

	public class SkuDetail {
		public string ProductId { get; internal set; }
		public string ItemType { get; internal set; }
		public string Price { get; internal set; }
	}
}

namespace IAPC.Android.Core {

	public class IAPCrossResult {
		public bool IsSuccess { get; private set; }
		public string Message { get; private set; }

		internal IAPCrossResult (bool success, string message) {
			IsSuccess = success;
			Message = message;
		}
	}

	public class IAPCross {
		public enum FakeResults {
			Success,
			Failed
		}

		private static IAPCross instance;
		private string[] skus = new string[0];
		private readonly List<Purchase> owned = new List<Purchase> ();

		static IAPCross () {
			EngineHost.resets.Add (() => instance = null);
		}

		public static IAPCross Instance {
			get {
				if (instance == null) {
					instance = new IAPCross ();
				}
				return instance;
			}
		}

		/// <summary>Only a test sets this: the plug-in then acts as it does in the editor.</summary>
		public static bool InEditor;

		public bool IsDebugEnable;
		public FakeResults FakeResultInEditor = FakeResults.Failed;
		public bool IsConnected { get; private set; }

		public event Action<IAPCrossResult> OnConnectCompleteEvent;
		public event Action<IAPCrossResult, List<Purchase>, List<SkuDetail>> OnInventoryLoadCompleteEvent;
		public event Action<IAPCrossResult, Purchase> OnPurchaseCompleteEvent;
		public event Action<IAPCrossResult, Purchase> OnConsumeCompleteEvent;

		public void Connect (string[] productIds, string licenseKey) {
			skus = productIds;
			EngineHost.NextFrame (() => {
				IsConnected = true;
				OnConnectCompleteEvent?.Invoke (new IAPCrossResult (true, "connected"));
			});
		}

		public void LoadInventory () {
			EngineHost.NextFrame (() => {
				List<SkuDetail> products = new List<SkuDetail> ();
				foreach (string sku in skus) {
					products.Add (new SkuDetail { ProductId = sku, ItemType = "inapp", Price = "-" });
				}
				OnInventoryLoadCompleteEvent?.Invoke (new IAPCrossResult (IsConnected, IsConnected ? "ok" : "not connected"),
					new List<Purchase> (owned), products);
			});
		}

		public void Purchase (string productId, string payload) {
			EngineHost.NextFrame (() => {
				if (InEditor && FakeResultInEditor == FakeResults.Success) {
					Purchase p = new Purchase { ProductId = productId, Token = Guid.NewGuid ().ToString ("N"),
						OriginalJson = "{\"productId\":\"" + productId + "\",\"developerPayload\":\"" + payload + "\"}" };
					owned.Add (p);
					OnPurchaseCompleteEvent?.Invoke (new IAPCrossResult (true, "paid"), p);
				} else {
					OnPurchaseCompleteEvent?.Invoke (new IAPCrossResult (false, "not paid"), null);
				}
			});
		}

		public void Consume (string productId) {
			EngineHost.NextFrame (() => {
				Purchase p = owned.Find (o => o.ProductId == productId);
				if (p != null) {
					owned.Remove (p);
				}
				OnConsumeCompleteEvent?.Invoke (new IAPCrossResult (p != null, p != null ? "consumed" : "item not owned"), p);
			});
		}

		public void Dispose () {
			IsConnected = false;
		}
	}
}
