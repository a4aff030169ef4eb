using System;
using UnityEngine;

namespace RR_Definition
{
	/// <summary>
	/// A product of the shop: its key in the code, its store id (lower case) and whether a
	/// purchase is used up (EXP bundles) or owned for good (unlocks).
	/// </summary>
	[Serializable]
	public class ProductDefinition : BasePluginDefinition
	{
		#region Params

		[SerializeField]
		private IAPKeys.ProductKeys key;
		[SerializeField]
		private string productKey = string.Empty;
		[SerializeField]
		private bool isConsumable;

		#endregion

		#region Public Properties

		public IAPKeys.ProductKeys Key
		{
			get { return key; }
		}

		public string ProductKey
		{
			get { return productKey; }
		}

		public bool IsConsumable
		{
			get { return isConsumable; }
		}

		#endregion
	}
}
