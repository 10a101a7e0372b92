/*
 * Builds a per-machine registration string and encrypts or decrypts text with DES. GetMachineID
 * joins the first six characters of an Ethernet MAC address, a processor ID and the C: volume
 * serial number read through WMI, padding each part with zeros. It caches the 18-character result
 * in mMacID for the rest of the process. GetMachineString encrypts that ID and a yyyyMMdd date
 * separately and concatenates the two Base64 strings. The one-argument Encrypting and Decrypting
 * overloads take their key from mGetString_mStrs.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Management;
using System.IO;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text;
namespace EVMEVO.BaseClass;
public partial class RegCrypto
{
	[DllImport("kernel32.dll", EntryPoint = "GetVolumeInformation")]
	private static extern int GetVolumeInformation(string lpRootPathName, string lpVolumeNameBuffer, int nVolumeNameSize, ref uint lpVolumeSerialNumber, int lpMaximumComponentLength, int lpFileSystemFlags, string lpFileSystemNameBuffer, int nFileSystemNameSize);

	private static string mrtstrs = mGetString_mStrs();

	private static string mMacID;

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static string GetMachineString(bool bRememberLogin = true)
	{
		DateTime now;
		// When false, DateTime.MinValue gives the fixed date 00010101, so the date part of the
		// result is the same on every call.
		if (bRememberLogin)
		{
			now = DateTime.Now;
		}
		else
		{
			now = DateTime.MinValue;
		}
		string machineKey = Encrypting(GetMachineID());
		string text = Encrypting(now.ToString("yyyyMMdd"));
		return machineKey + text;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static string GetMachineID()
	{
		if (mMacID == null)
		{
			// Appending six zeros before taking six characters makes each part exactly six long: a
			// failed probe's empty string becomes 000000, and a longer value is cut to its first
			// six characters.
			mMacID = (GetMacAdress() + "000000").Substring(0, 6);
			mMacID += (GetCPUID() + "000000").Substring(0, 6);
			mMacID += (GetHDID2() + "000000").Substring(0, 6);
		}
		return mMacID;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static string Encrypting(string Source)
	{
		return Encrypting(Source, mGetString_mStrs());
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static string Encrypting(string Source, string Key)
	{
		// The key is brought to eight characters, the DES key size: a 3-character key becomes key
		// plus KEYPAD (9 characters) and is then trimmed back to 8, and a longer key keeps only
		// its first 8. The characters must be ASCII for UTF-8 to give exactly the eight bytes DES
		// needs.
		if (Key.Length > 8)
		{
			Key = Key.Substring(0, 8);
		}
		while (Key.Length < 8)
		{
			Key += "KEYPAD";
		}
		if (Key.Length > 8)
		{
			Key = Key.Substring(0, 8);
		}
		byte[] bytes = new UTF8Encoding().GetBytes(Source);
		byte[] byKey = new UTF8Encoding().GetBytes(Key);
		DESCryptoServiceProvider dESCryptoServiceProvider = new DESCryptoServiceProvider();
		dESCryptoServiceProvider.Key = byKey;
		// The same eight bytes serve as key and IV, so Decrypting reverses the result only when
		// given the same key.
		dESCryptoServiceProvider.IV = byKey;
		MemoryStream memoryStream = new MemoryStream();
		CryptoStream cryptoStream = new CryptoStream(memoryStream, dESCryptoServiceProvider.CreateEncryptor(), CryptoStreamMode.Write);
		cryptoStream.Write(bytes, 0, bytes.Length);
		// FlushFinalBlock writes the padded last block; without it the output would lack its final
		// bytes.
		cryptoStream.FlushFinalBlock();
		cryptoStream.Close();
		return Convert.ToBase64String(memoryStream.ToArray());
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static string Decrypting(string Source)
	{
		return Decrypting(Source, mGetString_mStrs());
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static string Decrypting(string Source, string Key)
	{
		if (Key.Length > 8)
		{
			Key = Key.Substring(0, 8);
		}
		while (Key.Length < 8)
		{
			Key += "KEYPAD";
		}
		if (Key.Length > 8)
		{
			Key = Key.Substring(0, 8);
		}
		// Source must be Base64 made by Encrypting with the same key; otherwise FromBase64String
		// or the padding check in FlushFinalBlock throws, and nothing here catches it.
		byte[] array = Convert.FromBase64String(Source);
		byte[] byKey = new UTF8Encoding().GetBytes(Key);
		DESCryptoServiceProvider dESCryptoServiceProvider = new DESCryptoServiceProvider();
		dESCryptoServiceProvider.Key = byKey;
		dESCryptoServiceProvider.IV = byKey;
		MemoryStream memoryStream = new MemoryStream();
		CryptoStream cryptoStream = new CryptoStream(memoryStream, dESCryptoServiceProvider.CreateDecryptor(), CryptoStreamMode.Write);
		cryptoStream.Write(array, 0, array.Length);
		cryptoStream.FlushFinalBlock();
		cryptoStream.Close();
		return new UTF8Encoding().GetString(memoryStream.ToArray());
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static string GetMacAdress()
	{
		try
		{
			NetworkInterface[] allNetworkInterfaces = NetworkInterface.GetAllNetworkInterfaces();
			for (int i = 0; i < allNetworkInterfaces.Length; i++)
			{
				// Only the first Ethernet adapter in enumeration order is used; with none, or on
				// any exception, an empty string is returned.
				if (allNetworkInterfaces[i].NetworkInterfaceType == NetworkInterfaceType.Ethernet)
				{
					return allNetworkInterfaces[i].GetPhysicalAddress().ToString();
				}
			}
		}
		catch
		{
		}
		return "";
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static string GetHDID()
	{
		try
		{
			uint lpVolumeSerialNumber = 0u;
			string lpVolumeNameBuffer = null;
			string lpFileSystemNameBuffer = null;
			// The name buffers are null, so only the serial number is read; if the call fails the
			// serial stays 0 and "0" is returned.
			GetVolumeInformation("C:\\", lpVolumeNameBuffer, 256, ref lpVolumeSerialNumber, 0, 0, lpFileSystemNameBuffer, 256);
			return lpVolumeSerialNumber.ToString("X");
		}
		catch
		{
			return "";
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static string GetHDID2()
	{
		try
		{
			ManagementObject managementObject = new ManagementObject("Win32_LogicalDisk.DeviceID=\"C:\"");
			// A null property value makes ToString throw, and the catch turns that into an empty
			// string.
			return managementObject.Properties["VolumeSerialNumber"].Value.ToString();
		}
		catch
		{
			return "";
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static string GetCPUID()
	{
		try
		{
			ManagementClass managementClass = new ManagementClass("Win32_Processor");
			ManagementObjectCollection instances = managementClass.GetInstances();
			using (ManagementObjectCollection.ManagementObjectEnumerator enumerator = instances.GetEnumerator())
			{
				// Only the first processor instance is read, even on machines with several.
				if (enumerator.MoveNext())
				{
					ManagementObject managementObject = (ManagementObject)enumerator.Current;
					return managementObject.Properties["ProcessorID"].Value.ToString();
				}
			}
		}
		catch
		{
		}
		return "";
	}
}
