/*
 * Builds hardware-bound key strings and checks signatures through native key calls, and it also
 * reads and writes whole files. GetMachineKey takes one hardware identifier, trying three sources
 * in turn and using the next only when the previous call throws. It then salts that identifier,
 * passes it through en2ZwNr6ZQ and formats the first 16 bytes of the result. GetApplicationKey
 * runs the same formatting steps on a fixed seed instead of hardware data. Each hardware lookup
 * stores its value in a static field behind a once-only flag, so later calls return the first
 * result even if the hardware changes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Management;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using System.ComponentModel;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
namespace egkUGlTX0DmktRqHEE
{
    #region SLicenseProvider
    internal partial class eV2KpXFBxUd2YTmGSA : LicenseProvider
    {
        #region Backend
        // Backend
        internal static string GetApplicationKey()
        {
            // The return value is discarded. The call only runs the hardware lookups, filling
            // their once-only caches, and overwrites eTOO59EZGX; the application key below does
            // not read either.
            GetMachineKey(); // to be sure
            // Starts from a fixed value, so this key depends only on etvOdMSFYI and en2ZwNr6ZQ and
            // never on the machine.
            eZZOXj57qg = eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(21544);
            // An empty etvOdMSFYI leaves the seed unprefixed. The field must not be null, because
            // .Length is read without a check.
            if(etvOdMSFYI.Length > 0)
            {
                eZZOXj57qg = etvOdMSFYI + eZZOXj57qg;
            }
            eZZOXj57qg = en2ZwNr6ZQ(eZZOXj57qg);
            // Encoding.Unicode gives two little-endian bytes per character, so the loop's 16 bytes
            // come from the first 8 characters. For example, "AB" yields 0x41,0x00,0x42,0x00, and
            // a result shorter than 8 characters makes the loop throw IndexOutOfRangeException.
            var passPhraseBytes = Encoding.Unicode.GetBytes(eZZOXj57qg);
            eZZOXj57qg = "";
            for (var i = 0; i < 16; i++)
            {
                // Each byte is appended with the format string returned for 21628, so the output
                // length is 16 times that format's width.
                eZZOXj57qg += passPhraseBytes[i].ToString(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(21628));
            }
            eZZOXj57qg = eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(21636) + eZZOXj57qg + eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(21642);
            // The inserts run in order on the growing string, so each offset already counts the
            // text added by earlier inserts. Reordering them moves the separators, and a string
            // shorter than an offset makes Insert throw ArgumentOutOfRangeException.
            eZZOXj57qg = eZZOXj57qg.Insert(9, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(21648));
            eZZOXj57qg = eZZOXj57qg.Insert(14, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(21654));
            eZZOXj57qg = eZZOXj57qg.Insert(19, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(21660));
            eZZOXj57qg = eZZOXj57qg.Insert(24, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(21666));

            return eZZOXj57qg;
        }

        /// <summary>
        /// Only an exception moves on to the next source. An empty string from GetHardwareId is
        /// accepted as the identifier and skips the drive and adapter lookups. If all three throw,
        /// the identifier is empty and only the suffix and prefix below feed the key.
        /// </summary>
        internal static string GetMachineKey()
        {
            eTOO59EZGX = "";
            try
            {
                eTOO59EZGX = GetHardwareId();
            }
            catch
            {
                try
                {
                    eTOO59EZGX = GetSystemDriveSerial();
                }
                catch
                {
                    try
                    {
                         eTOO59EZGX = GetNetworkAdapterId();
                    }
                    catch
                    {
                         eTOO59EZGX = "";
                    }
                }
            }
            
            // The fixed suffix is appended before the optional prefix. An empty hardware id
            // therefore still gives en2ZwNr6ZQ non-empty input.
            eTOO59EZGX += eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(21672);
            if(etvOdMSFYI.Length > 0)
            {
                eTOO59EZGX = etvOdMSFYI + eTOO59EZGX;
            }
            eTOO59EZGX = en2ZwNr6ZQ(eTOO59EZGX);
            var passPhraseBytes = Encoding.Unicode.GetBytes(eTOO59EZGX);
            eTOO59EZGX = "";
            // Same 16-byte rule as in GetApplicationKey: en2ZwNr6ZQ must return at least 8
            // characters, or indexing throws.
            for (var i = 0; i < 16; i++)
            {
                eTOO59EZGX += passPhraseBytes[i].ToString(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(21756));
            }
            eTOO59EZGX = eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(21764) + eTOO59EZGX + eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(21770);
            eTOO59EZGX = eTOO59EZGX.Insert(9, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(21776));
            eTOO59EZGX = eTOO59EZGX.Insert(14, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(21782));
            eTOO59EZGX = eTOO59EZGX.Insert(19, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(21788));
            eTOO59EZGX = eTOO59EZGX.Insert(24, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(21794));

            return eTOO59EZGX; 
        }
        #endregion
        private uint licenseValue = 1;
        
        /// <summary>
        /// Any exception, including a Win32Exception from a failed native call, becomes 0. Callers
        /// cannot tell a failure from a reported size of zero.
        /// </summary>
        internal static uint TryVerifySignature(string containerName, string keyName, string data)
        {
            try
            {
                return VerifySignature(data, containerName, keyName);
            }
            catch
            {
                return 0;
            }
        }


        /// <summary>
        /// Missing keys and native failures both return "", which GetContainerName signals by
        /// throwing.
        /// </summary>
        internal static string TryGetContainerName(string containerName, string keyName)
        {

            try
            {
                return GetContainerName(containerName, keyName);
            }
            catch
            {
                return "";
            }
        }
        /// <summary>
        /// A malformed XML string makes FromXmlString throw, and the exception reaches the caller.
        /// </summary>
        internal static e0Ofke6uYZWcMFVCqw CreateKeyFromXml(string xml)
        {
            var key = new e0Ofke6uYZWcMFVCqw();
            key.FromXmlString(xml);
            return key;
        }

        internal static bool VerifyData(e0Ofke6uYZWcMFVCqw key, byte[] data, byte[] signature)
        {
            // The hash algorithm is created by the name returned for 21800. HashAlgorithm.Create
            // returns null for a name it does not know.
            return key.eZemK85Cgo(data, HashAlgorithm.Create(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(21800)), signature);
        }

        /// <summary>
        /// Reads the whole file into one array. Its length is cast to int, so the file must be
        /// smaller than int.MaxValue bytes.
        /// </summary>
        internal static byte[] ReadFileBytes(string path)
        {
            byte[] bytes;
            using (var fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                var index = 0;
                long totalBytes = fs.Length;
                int totalBytesInt = (int)totalBytes;

                bytes = new byte[totalBytesInt];
                // Stream.Read may return fewer bytes than requested, so the loop advances index
                // and keeps reading until the remaining count reaches zero.
                while (totalBytesInt > 0)
                {
                    var read = fs.Read(bytes, index, totalBytesInt);
                    index += read;
                    totalBytesInt -= read;
                }
            }

            return bytes;
        }
        
        /// <summary>
        /// FileMode.Create truncates an existing file, so the bytes replace its whole content.
        /// FileShare.Read lets other readers open the file while it is written.
        /// </summary>
        public static void WriteFileBytes(string path, byte[] bytes)
        {
            using (var fs = new FileStream(path, FileMode.Create, FileAccess.Write, FileShare.Read))
            {
                fs.Write(bytes, 0, bytes.Length);
            }
        }

        #region Privates
        // Privates

        static private string GetContainerName(string sContainerName, string sKeyName)
        {
            // The container and key names are joined with the separator returned for 21810.
            // uint.MaxValue is treated as the failure result of eBuZFlcx9T.
            var i32HandleKey = eBuZFlcx9T(sContainerName + eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(21810) + sKeyName, esUZCA9S5i, 1u, IntPtr.Zero, 3u, 0u, IntPtr.Zero);

            if (i32HandleKey != uint.MaxValue)
            {
                // The first call, with a null buffer, gives the length to allocate, and errZ3va408
                // then fills a buffer of that length. The return value of errZ3va408 is not
                // checked.
                var i32Len = exJZNI5T0T(i32HandleKey, IntPtr.Zero);

                var bufString = new byte[i32Len];
                uint i32UnknownRetVal = 0;
                errZ3va408(i32HandleKey, bufString, i32Len, ref i32UnknownRetVal, IntPtr.Zero);

                // The handle is closed before decoding, so it is released on the success path. The
                // failure path has no handle to close.
                eE8ZqT3iuo(i32HandleKey);
                
                // Every byte of the buffer becomes a character, including any trailing zero bytes.
                return Encoding.ASCII.GetString(bufString,0, bufString.Length);
            }

            // The container name is the message. TryGetContainerName turns this exception into "".
            throw new Exception(sContainerName);
        }

        static private uint VerifySignature(string data, string containerName, string keyName)
        {
            //first make it to ASCII
            var ascii = Encoding.ASCII;
            // Encoding.ASCII replaces each non-ASCII character with '?', so data differing only in
            // such characters encodes to the same bytes.
            var asciiData = ascii.GetBytes(data);
            uint asciiSize = 0;
            
            var i32HandleKey = eBuZFlcx9T(containerName + eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(21816) + keyName, eJyZninO9E, 2u, IntPtr.Zero, 2u, 0u, IntPtr.Zero);

            var b1 = eWvZKDmFy5(i32HandleKey, asciiData, (uint)asciiData.Length, ref asciiSize, IntPtr.Zero);

            // The handle is closed before b1 is tested, so it is released whether or not the
            // native call succeeded.
            eE8ZqT3iuo(i32HandleKey);
            if (!b1)
            {
                throw new Win32Exception(Marshal.GetLastWin32Error());
            }
            // The size written back through the ref argument by eWvZKDmFy5 is the result.
            return asciiSize;



        }

        static private string GetNetworkAdapterId()
        {
            // The flag is set after the try, even when the lookup throws, so a failed lookup is
            // never retried and the cached value is returned.
            if (!eu8O78tcbM) // once
            {
                try
                {
                    string sMAC = string.Empty;
                    var managementClass = new ManagementClass(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(21822));
                    ManagementObjectCollection moc = managementClass.GetInstances();
                    foreach (ManagementObject mo in moc)
                    {
                        if (sMAC == string.Empty)
                        {
                            try
                            {
                                // A null property value makes ToString throw. The inner catch
                                // skips that instance, and the first instance with a non-empty
                                // value ends the loop.
                                sMAC = mo.Properties[eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(21856)].Value.ToString();
                                if (sMAC.Length == 0)
                                {
                                    sMAC = string.Empty;
                                }
                                else
                                {
                                    break;
                                }
                            }
                            catch { }
                        }
                    }
                    eRkORASXuP = sMAC;
                }
                catch { }
                eu8O78tcbM = true;
            }
            if(eRkORASXuP == string.Empty)
            {
                eRkORASXuP = "";
            }
            return eRkORASXuP;
        }

        static private string GetHardwareId()
        {
            // The flag is set before the WMI work, so an exception still counts as done and later
            // calls return the cached value.
            if(!eHwOuEMD4H)
            {
                eHwOuEMD4H = true;
                try
                {

                    var moCol = GetWmiInstances(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(21882));
                    // The three values of the first instance are joined with no separator. Because
                    // a missing property gives "", values "A", "" and "C" produce "AC", the same
                    // as "A", "C" and "".
                    ePhO0nJvyG = GetFirstPropertyValue(moCol, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(21916)) +
                                      GetFirstPropertyValue(moCol, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(21934)) +
                                      GetFirstPropertyValue(moCol,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(21962));

                } catch
                {

                }
                if (ePhO0nJvyG == string.Empty)
                {
                    ePhO0nJvyG = "";
                }

            }
            return ePhO0nJvyG;

        }

        static private string GetDriveSignature()
        {
            if (!ekkO3UEuqa)
            {
                try
                {
                    // The native drive serial is tried first. WMI is queried only when it comes
                    // back empty.
                    string sMAC = GetDriveSerialFromSignature(); 
                    if (sMAC.Length == 0)
                    {
                        sMAC = string.Empty;
                        var managementClass = new ManagementClass(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(21990));
                        ManagementObjectCollection moc = managementClass.GetInstances();
                        foreach (ManagementObject mo in moc)
                        {
                            if (sMAC != string.Empty) break;
                            try
                            {
                                // An instance is taken only when its null checks pass, the boolean
                                // property is true and the string property is non-empty. A missing
                                // property or a value that is not a bool throws, and the catch
                                // skips that instance.
                                if (mo[eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(22060)] != null && (bool)mo[eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(22082)] && mo[eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(22104)] != null && mo[eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(22128)].ToString().Length > 0)
                                {
                                    // The value is upper-cased, then the substring returned for
                                    // 22176 is removed from it.
                                    sMAC = mo[eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(22152)].ToString().ToUpper();

                                    sMAC = sMAC.Replace(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(22176), "");
                                }
                            }
                            catch { }
                        }
                    }
                    e2OONgFouh = sMAC;
                }
                catch { }
                // Set after the try, so a failure is cached as well.
                ekkO3UEuqa = true;
            }
            if (e2OONgFouh == string.Empty)
            {
                e2OONgFouh = "";
            }
            return e2OONgFouh;
        }

        static private string GetPrimaryMacAddress()
        {
            if (!ecLOf4dPuI)
            {
                try
                {
                    var sFixedMACs = new List<string>();
                    var searcher = new ManagementObjectSearcher(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(22182));
                    foreach (ManagementObject queryObj in searcher.Get())
                    {
                        // Only instances whose property contains the substring returned for 22436
                        // contribute addresses. A null property throws, which falls through to the
                        // outer catch and the drive-signature fallback.
                        if (queryObj[eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(22410)].ToString().Contains(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(22436)))
                        {
                            // The separator is stripped so the entries can match
                            // PhysicalAddress.ToString, which gives uppercase hex digits with no
                            // separators. List.Contains compares case-sensitively.
                            var sHex = queryObj[eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(22448)].ToString().Replace(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(22472), "");
                            sFixedMACs.Add(sHex);
                        }
                    }


                    var currHWaddr = "";
                    {
                        var minMetric = int.MaxValue;
                        foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
                        {
                            // Among Ethernet-type adapters with IPv4 whose address is in the WMI
                            // list, the one with the smallest IPv4 interface Index wins; a tie
                            // keeps the earlier adapter.
                            if (nic.NetworkInterfaceType == NetworkInterfaceType.Ethernet ||
                                nic.NetworkInterfaceType == NetworkInterfaceType.FastEthernetFx ||
                                nic.NetworkInterfaceType == NetworkInterfaceType.FastEthernetT)
                            {
                                if (nic.Supports(NetworkInterfaceComponent.IPv4))
                                {
                                    var hwaddr = nic.GetPhysicalAddress().ToString();
                                    if (sFixedMACs.Contains(hwaddr))
                                    {
                                        var props = nic.GetIPProperties().GetIPv4Properties();
                                        if (props != null && props.Index < minMetric)
                                        {
                                            minMetric = props.Index;
                                            currHWaddr = hwaddr;
                                        }
                                    }
                                }
                            }
                        }
                        var hwParse = "";
                        if (currHWaddr.Length > 0)
                        {
                            // Splits the address into two-character pairs joined by the separator
                            // returned for 22478. For example, "001122334455" gives six pairs with
                            // five separators. An odd-length address loses its last character,
                            // because Length / 2 rounds down.
                            for (var j = 0; j < currHWaddr.Length / 2; j++)
                            {
                                if (j > 0)
                                {
                                    hwParse += eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(22478);
                                }
                                hwParse += currHWaddr.Substring(j * 2, 2);
                            }
                            evaOFJXx6B = hwParse;
                        }
                        else
                        {
                            // When no adapter qualifies, the drive signature stands in for the
                            // address.
                            evaOFJXx6B = GetDriveSignature();
                        }


                    }
                }
                catch
                {
                    evaOFJXx6B = GetDriveSignature();
                }
                // Set after both the success and the fallback paths, so neither is recomputed.
                ecLOf4dPuI = true;

                if (evaOFJXx6B == string.Empty)
                {
                    evaOFJXx6B = "";
                }

            }
            return evaOFJXx6B;


        }

        /// <summary>
        /// Returns the property of the first instance whose value is non-null. The break runs right
        /// after the assignment, so an instance whose value is an empty string still ends the
        /// search with "". Any WMI failure also gives "".
        /// </summary>
        internal static string GetWmiClassProperty(string className, string propName)
        {
            var result = "";
            try
            {
                var managementClass = new ManagementClass(className);
                ManagementObjectCollection moc = managementClass.GetInstances();
                foreach (ManagementObject mo in moc)
                {
                    if (result == "")
                    {
                        try
                        {
                            result = mo[propName].ToString();
                            break;
                        }
                        catch
                        {
                            result = "";
                        }
                    }
                }
            }
            catch
            {
                result = "";
            }
            return result;
        }
        /// <summary>
        /// Same rule as GetWmiClassProperty, but on a collection supplied by the caller. Each call
        /// enumerates that collection again from the start.
        /// </summary>
        internal static string GetFirstPropertyValue(ManagementObjectCollection moc, string propName)
        {
            var result = "";
            try
            {
                foreach (ManagementObject mo in moc)
                {
                    if (result == "")
                    {
                        try
                        {
                            result = mo[propName].ToString();
                            break;
                        }
                        catch
                        {
                            result = "";
                        }
                    }
                }
            }
            catch
            {
                result = "";
            }
            return result;
        }
        /// <summary>
        /// Has no exception handling, so WMI errors reach the caller. GetHardwareId and GetBoardId
        /// catch them.
        /// </summary>
        internal static ManagementObjectCollection GetWmiInstances(string className)
        {
            var managementClass = new ManagementClass(className);
            ManagementObjectCollection moc = managementClass.GetInstances();
            return moc;

        }
        private static string GetBoardId()
        {
            if (!ehyOq7J4Cd)
            {
                try
                {
                    // The flag is set inside the try, before the lookup, so a lookup that throws
                    // is cached as "" and never retried.
                    ehyOq7J4Cd = true;
                    var macs = GetWmiInstances(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(22484));

                    // Four values of the first instance are joined with no separators, following
                    // the same missing-value rule as GetHardwareId.
                    eQTOKoTflS = GetFirstPropertyValue(macs, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(22508)) +
                               GetFirstPropertyValue(macs, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(22536)) +
                               GetFirstPropertyValue(macs, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(22574)) +
                               GetFirstPropertyValue(macs, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(22600));

                }
                catch
                {
                    eQTOKoTflS = "";
                }
            }

            return eQTOKoTflS;

        }
        private static string GetWmiSingleValue()
        {
            if (!eVEOtwIWnk)
            {
                try
                {
                    // The flag is set before the query, so the first result, even "", is returned
                    // on every later call.
                    eVEOtwIWnk = true;
                    e1OOyRKUQn = GetWmiClassProperty(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(22618), eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(22664));
                }
                catch
                {
                    e1OOyRKUQn = "";
                }


          }

            return e1OOyRKUQn;

        }

        static private string GetSystemDriveSerial()
        {

            // The flag and the cleared cache are set before the query, so any later call returns
            // the cache without querying again.
            if (el0OLEeX08)
            {
                return eQrO9bLyRc;
            }
            el0OLEeX08 = true;
            eQrO9bLyRc = "";

            try
            {
                var moSystemDriveList = new ArrayList();
                var searcher = new ManagementObjectSearcher(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(22692));
                foreach (ManagementObject wmi_HD in searcher.Get())
                {
                    // Collects, in enumeration order, a name from each instance whose two null
                    // checks pass and whose two properties differ from the excluded values. A
                    // missing property throws, and the outer catch then ends the whole search with
                    // "".
                    if (wmi_HD[eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(22754)] != null && wmi_HD[eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(22774)] != null && wmi_HD[eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(22804)].ToString() != eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(22834) && wmi_HD[eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(22844)].ToString() != eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(22874))
                    {
                        moSystemDriveList.Add(wmi_HD[eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(22886)].ToString());
                    }
                }

               searcher = new ManagementObjectSearcher(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(22906));
                ManagementObjectCollection results = searcher.Get();

                // Drive names are tried in collected order against the second query's results. The
                // first acceptable match wins, so enumeration order decides which drive is used
                // when there are several.
                foreach (string driveName in moSystemDriveList)
                {
                    foreach (ManagementObject wmi_HD in results)
                    {
                        if (wmi_HD[eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(22976)] != null)
                        {
                            var driveCandidate = wmi_HD[eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(22986)].ToString();
                            if (driveCandidate == driveName && wmi_HD[eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(22996)] != null)
                            {
                                var driverSerialObject = wmi_HD[eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(23024)];
                                // A null or empty serial, or one whose first character has code
                                // 31, breaks only the inner loop. The search then moves on to the
                                // next drive name instead of failing.
                                if ((driverSerialObject == null) || (driverSerialObject.ToString() == string.Empty) || (driverSerialObject.ToString()[0] == Convert.ToChar(31)))
                                {
                                    break;
                                }
                                eQrO9bLyRc = driverSerialObject.ToString().Trim();
                                return eQrO9bLyRc;
                            }
                        }
                    }
                }
            }
            catch
            {
                eQrO9bLyRc = "";
            }
            // Reached when no drive matched or the search threw. The cache also holds "" in both
            // cases.
            return "";
        }
        static private string GetSystemDriveSerialNumber()
        {
            if (ed2OTUSnMn)
            {
                return eVrOiMmLEN;
            }
            // Same once-only caching as GetSystemDriveSerial: the flag is set and the cache
            // cleared before any query.
            ed2OTUSnMn = true;
            eVrOiMmLEN = "";

            try
            {
                var moSystemDriveList = new ArrayList();
                var DriveSerial = new Dictionary<string, string>();
                var searcher = new ManagementObjectSearcher(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(23052));
                foreach (ManagementObject wmi_HD in searcher.Get())
                {
                    if (wmi_HD[eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(23114)] != null && wmi_HD[eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(23134)] != null && wmi_HD[eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(23164)].ToString() != eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(23194) && wmi_HD[eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(23204)].ToString() != eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(23234))
                    {
                        moSystemDriveList.Add(wmi_HD[eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(23246)].ToString());
                        if (wmi_HD[eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(23266)] != null && wmi_HD[eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(23294)].ToString().Trim().Length > 0)
                        {
                            // The indexer assignment means a later instance with the same key
                            // overwrites an earlier serial instead of throwing. Only serials that
                            // are non-empty after trimming are stored.
                            DriveSerial[wmi_HD[eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(23322)].ToString()] = wmi_HD[eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(23342)].ToString().Trim();
                        }
                    }
                }

                searcher = new ManagementObjectSearcher(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(23370));
                ManagementObjectCollection results = searcher.Get();

                foreach (string driveName in moSystemDriveList)
                {
                    foreach (ManagementObject wmi_HD in results)
                    {
                        if (wmi_HD[eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(23440)] != null)
                        {
                            var driveCandidate = wmi_HD[eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(23450)].ToString();
                            if (driveCandidate == driveName)
                            {
                                // A name that matches but has no stored serial does not stop the
                                // scan. Unlike GetSystemDriveSerial, the remaining instances and
                                // names are still checked.
                                if (DriveSerial.ContainsKey(driveCandidate))
                                {
                                    eVrOiMmLEN = DriveSerial[driveCandidate];
                                    return eVrOiMmLEN;
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }
            return "";

        }

        static private string GetSystemName()
        {

            if (eZEOkVAnvW)
            {
                return eRYOHFTFWK;
            }
            // The flag is set before the query, so the first outcome, including an empty one, is
            // returned on every later call.
            eZEOkVAnvW = true;

            try
            {
                var sSystemName = string.Empty; 

                var managementClass = new ManagementClass(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(23460));
                ManagementObjectCollection moc = managementClass.GetInstances();
                foreach (ManagementObject mo in moc)
                {
                    try
                    {
                        if (sSystemName == string.Empty)
                        {
                            if (mo.Properties[eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(23494)] != null && mo.Properties[eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(23520)].Value != null)
                            {
                                sSystemName = mo.Properties[eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(23546)].Value.ToString();
                                if(sSystemName.Length > 0)
                                {
                                    // A value containing the substring returned for 23572 is
                                    // rejected, and the loop goes on to the next instance.
                                    if (sSystemName.IndexOf(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(23572)) >= 0)
                                    {
                                        sSystemName = "";
                                    }
                                }
                                if (mo.Properties[eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(23590)] != null && mo.Properties[eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(23620)].Value != null)
                                {
                                    // Either of these two property comparisons also rejects the
                                    // instance. Both are checked even after the name has already
                                    // been cleared.
                                    if (mo.Properties[eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(23650)].Value.ToString() == eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(23680))
                                    {
                                        sSystemName = "";
                                    }
                                    if (mo.Properties[eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(23690)].Value.ToString() == eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(23720))
                                    {
                                        sSystemName = "";
                                    }
                                }
                                if (sSystemName.Length == 0)
                                {
                                    sSystemName = string.Empty;
                                }
                                else
                                {
                                    break; // we have a key
                                }
                            }
                        }
                    }
                    catch
                    {
                    }
                }
                if (sSystemName == string.Empty)
                {
                    sSystemName = "";
                }
                eRYOHFTFWK = sSystemName;
                if(eRYOHFTFWK.Length > 0)
                {
                    // Keeps the text after the last backslash. For example, "SERVER\\name" gives
                    // "name", while a value without a backslash is returned whole.
                    var ar1 = eRYOHFTFWK.Split('\\'); // We need to get the last name not the server info
                    eRYOHFTFWK = ar1[ar1.Length - 1];
                }


            }
            catch
            {
                eRYOHFTFWK = "";
            }
            return eRYOHFTFWK;
        }
        #endregion

        #region invokes

        internal static string GetDriveSerialFromSignature()
        {
            var serialNumber = string.Empty;

            try
            {
                // The buffer starts at the size of eHGVP5RZ8rJERipEgS. eY2Z4rt9nj may write a
                // larger required size back through the ref argument.
                var sizeOfSMARTStruct = (long) Marshal.SizeOf(typeof (eHGVP5RZ8rJERipEgS));
                var claimSMARTBuffer = Marshal.AllocHGlobal((IntPtr) sizeOfSMARTStruct);

                var returnResult = eY2Z4rt9nj(claimSMARTBuffer, ref sizeOfSMARTStruct);
                // For return code 111 the buffer is grown to the size written back, and the call
                // is retried once. Any other non-zero code ends the lookup with "".
                if (returnResult == 111)
                {
                    //it's more than we expect
                    claimSMARTBuffer = Marshal.ReAllocHGlobal(claimSMARTBuffer, (IntPtr) sizeOfSMARTStruct);
                    returnResult = eY2Z4rt9nj(claimSMARTBuffer, ref sizeOfSMARTStruct);
                }

                if (returnResult == 0)
                {
                    var pIntPtr = claimSMARTBuffer;

                    // Only the fixed layout of eHGVP5RZ8rJERipEgS is read, even after the buffer
                    // has grown. The first eTFmOII5nb entries of eiCmhtXZn6 are formatted with the
                    // string returned for 23732 and concatenated.
                    var st = (eHGVP5RZ8rJERipEgS) Marshal.PtrToStructure(pIntPtr, typeof (eHGVP5RZ8rJERipEgS));
                    for (var i = 0; i < st.eTFmOII5nb; i++)
                    {
                        serialNumber += st.eiCmhtXZn6[i].ToString(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(23732));
                    }

                    // The buffer is freed on both the success and the error-code branches, because
                    // each branch ends with FreeHGlobal.
                    Marshal.FreeHGlobal(claimSMARTBuffer);
                }
                else
                {
                    Marshal.FreeHGlobal(claimSMARTBuffer);
                }
            }
            catch
            {
            }
            
            if(serialNumber == string.Empty)
            {
                serialNumber = "";
            }
            return serialNumber;
        }

        #endregion

        #region Helpers

        internal static bool AlwaysTrue()
        {
            return true;
        }

        internal static bool AlwaysFalse()
        {
            return false;
        }

        /// <summary>
        /// NoInlining keeps each of these wrappers as its own call frame. They take object
        /// parameters and cast inside, so an argument of the wrong type throws InvalidCastException
        /// at the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DateTime GetNow()
        {
            return DateTime.Now;
        }

        /// <summary>
        /// Subscribes the handler to the timer's Elapsed event. Calling it twice with the same
        /// handler adds it twice, so it runs twice per tick.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddElapsedHandler(object timer, object handler)
        {
            ((System.Timers.Timer)timer).Elapsed += (System.Timers.ElapsedEventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTimerEnabled(object timer, bool enabled)
        {
            ((System.Timers.Timer)timer).Enabled = enabled;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAssemblyFullName(object assembly)
        {
            return ((Assembly)assembly).FullName;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSortedListItem(object list, object key)
        {
            // SortedList returns null for a key it does not hold and throws ArgumentNullException
            // for a null key.
            return ((SortedList)list)[key];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Type GetTypeFromHandle(RuntimeTypeHandle handle)
        {
            return Type.GetTypeFromHandle(handle);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetReferencedAssemblies(object assembly)
        {
            return ((Assembly)assembly).GetReferencedAssemblies();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAssemblyName(object assembly)
        {
            return ((Assembly)assembly).GetName();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAssemblyNameFullName(object assemblyName)
        {
            return ((AssemblyName)assemblyName).FullName;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StringEquals(object first, object second)
        {
            // Casts to string, so == compares text by value, not by reference. Two nulls compare
            // equal, and an argument that is not a string throws InvalidCastException.
            return (string)first == (string)second;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetManifestResourceStream(object assembly, object name)
        {
            // Returns null when the assembly has no manifest resource with this name.
            return ((Assembly)assembly).GetManifestResourceStream((string)name);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBaseStream(object reader)
        {
            return ((BinaryReader)reader).BaseStream;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStreamPosition(object stream, long position)
        {
            ((Stream)stream).Position = position;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static long GetStreamLength(object stream)
        {
            return ((Stream)stream).Length;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadBytes(object reader, int count)
        {
            // BinaryReader.ReadBytes returns a shorter array when the stream ends before count
            // bytes have been read.
            return ((BinaryReader)reader).ReadBytes(count);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFolderPath(Environment.SpecialFolder folder)
        {
            return Environment.GetFolderPath(folder);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatStrings(object first, object second)
        {
            // string.Concat treats a null argument as empty, so a null first or second value adds
            // no text.
            return string.Concat((string)first, (string)second);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool DirectoryExists(object path)
        {
            return Directory.Exists((string)path);
        }

        #endregion
    }
    #endregion;
}
