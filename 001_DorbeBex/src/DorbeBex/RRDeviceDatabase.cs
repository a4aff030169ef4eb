/*
 * Device settings stored as a ScriptableObject asset: Instance loads it by name from Resources on
 * first use and caches it, CurrentDefinition hands out the serialized Android definition, and the
 * base definition reports no overscan and no application exit.
 */
using UnityEngine;
using System;

namespace DorbeBex
{
	public class RRDeviceDatabase : ScriptableObject
	{
		public const string SAVE_PATH = "Assets/Resources/";
		public const string SAVE_FILENAME = "RRDeviceDatabase";

		static private RRDeviceDatabase instance = null;
		static public RRDeviceDatabase Instance {
			get {
				if (instance == null) {
					// If no asset of this name exists, Load returns null and the load is tried
					// again on every later access.
					instance = Resources.Load<RRDeviceDatabase>(SAVE_FILENAME);
				}
				return instance;
			}
		}	

		public RRDeviceDatabase()
		{

		}

		private RRDeviceDefinition defaultDeviceDefinition = new RRDeviceDefinition();
		[SerializeField]
		private RRDeviceAndroidDefinition deviceAndroidDefinition = new RRDeviceAndroidDefinition();

		public RRDeviceDefinition CurrentDefinition {
			get {
				return deviceAndroidDefinition;
			}
		}
	}

	[Serializable]
	public class RRDeviceDefinition
	{
		public RRDeviceDefinition()
		{
		}

		public virtual eDeviceClass GetDeviceClass()
		{
			throw new Exception("Undefined device definition!");
		}

		public virtual bool HasOverscan()
		{
			return false;
		}

		public virtual bool CanExitApplication()
		{
			return false;
		}
	}
}
