/*
 * Keeps the value each name held before its first Write, under a key created if absent; Restore
 * writes those back, or deletes names that had no value before.
 */
using System.Collections.Generic;
using Microsoft.Win32;

namespace Flash.Tests
{
	// Sets values under an HKLM key for a test and puts the earlier values back afterwards.
	public class RegistrySnapshot
	{
		private readonly string Key;
		private readonly Dictionary<string, object> Before = new Dictionary<string, object>();

		public RegistrySnapshot(string key)
		{
			Key = key;
		}

		public void Write(string name, object value)
		{
			using (RegistryKey rk = Registry.LocalMachine.CreateSubKey(Key))
			{
				// Only the first Write of a name is recorded, so a second Write still restores the
				// original value.
				if (!Before.ContainsKey(name))
					Before[name] = rk.GetValue(name);
				rk.SetValue(name, value);
			}
		}

		public void Restore()
		{
			using (RegistryKey rk = Registry.LocalMachine.CreateSubKey(Key))
			{
				foreach (KeyValuePair<string, object> v in Before)
				{
					if (v.Value == null)
						rk.DeleteValue(v.Key, false);
					else
						rk.SetValue(v.Key, v.Value);
				}
			}
		}
	}
}
