/*
 * Serializable plugin settings with a Twitter consumer key and secret, set in the Unity inspector
 * through private serialized fields and read back through getter-only properties.
 */
using System;
using UnityEngine;

namespace RR_Definition
{
	[Serializable]
	public class TwitterDefinition : BasePluginDefinition
	{
		#region Params

		[SerializeField]
		private string consumerKey = string.Empty;
		[SerializeField]
		private string consumerSecret = string.Empty;

		#endregion

		#region Public Properties

		public string ConsumerKey
		{
			get { return consumerKey; }
		}

		public string ConsumerSecret
		{
			get { return consumerSecret; }
		}

		#endregion
	}
}
