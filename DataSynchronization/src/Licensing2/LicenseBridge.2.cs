/*
 * Derives two formatted keys from hardware identifiers and provides file, stream, signature and
 * reflection helpers for license checks. GetMachineKey takes the first hardware identifier that
 * can be read without an exception (processor, then disk, then computer system). ComputeProductKey
 * starts from a fixed string instead. Both then prefix, hash, cut to 16 formatted bytes and insert
 * separators the same way, storing the result in the machineKey or productKey field. Each private
 * hardware getter queries WMI at most once per process and caches its answer in a static field
 * guarded by a loaded flag, so repeat calls return the first answer even when it was empty. The
 * native read and write helpers reach a named stream of a file through a path built from the file
 * name, a separator string and the stream name, and their wrappers turn failures into empty
 * results.
 */
using MetadataTokens;
using Licensing;
namespace Licensing2
{
    internal partial class LicenseBridge : System.ComponentModel.LicenseProvider
    {
            /// <summary>
            /// Builds the product key. GetMachineKey runs first only so the machineKey field is
            /// refreshed; its return value is dropped. The key itself starts from a fixed string
            /// and reads no hardware, then goes through the same prefix, hash, 16-byte and
            /// separator steps as GetMachineKey, and is stored in the productKey field as well as
            /// returned.
            /// </summary>
            internal static string ComputeProductKey()
                {
                    GetMachineKey();
                    productKey = Licensing.LicenseHelpers.GetString(4450);
                    // An empty keyPrefix leaves the string unchanged; a non-empty one is prepended
                    // before hashing, so it becomes part of the hashed input.
                    if (keyPrefix.Length > 0)
                        {
                            productKey = keyPrefix + productKey;
                        }
                    productKey = HashString(productKey);
                    // UTF-16 little-endian encoding gives two bytes per character, so the 16 bytes
                    // taken below come from the first eight characters of the hash. For example,
                    // 'A' (0x41) contributes bytes 0x41 and 0x00. A hash shorter than eight
                    // characters makes bytes[index] throw IndexOutOfRangeException, which nothing
                    // here catches.
                    byte[] bytes = System.Text.Encoding.Unicode.GetBytes(productKey);
                    productKey = "";
                    for (int index = 0; index < 16; index++)
                        {
                            // Every byte, including the zero high bytes of plain ASCII characters,
                            // is formatted with the same format string and appended, so the body's
                            // length depends on that format.
                            productKey += bytes[index].ToString(Licensing.LicenseHelpers.GetString(4534));
                        }
                    productKey = Licensing.LicenseHelpers.GetString(4542) + productKey + Licensing.LicenseHelpers.GetString(4548);
                    // The inserts run in ascending order on the growing string, so each later
                    // position already counts the characters added by earlier inserts. Changing
                    // the length of any wrapping or inserted string shifts where later separators
                    // land, and the string must reach position 24 by the last insert or Insert
                    // throws ArgumentOutOfRangeException.
                    productKey = productKey.Insert(9, Licensing.LicenseHelpers.GetString(4554));
                    productKey = productKey.Insert(14, Licensing.LicenseHelpers.GetString(4560));
                    productKey = productKey.Insert(19, Licensing.LicenseHelpers.GetString(4566));
                    productKey = productKey.Insert(24, Licensing.LicenseHelpers.GetString(4572));
                    return productKey;
                }
            /// <summary>
            /// Builds the machine-bound key from one hardware identifier, stores it in the
            /// machineKey field and returns it.
            /// </summary>
            internal static string GetMachineKey()
                {
                    machineKey = "";
                    // The nested tries move to the next source only when a call throws.
                    // GetProcessorIdentifier catches its own WMI failures, so an empty processor
                    // answer is kept and the disk and computer-system sources are not consulted.
                    try {
                        machineKey = GetProcessorIdentifier();
                    } catch {
                        try {
                            machineKey = GetDiskSerialNumber();
                        } catch {
                            try {
                                machineKey = GetComputerSystemUuid();
                            } catch {
                                // If all three sources throw, the key is built from the fixed
                                // suffix alone, so every such machine gets the same key for a
                                // given keyPrefix input.
                                machineKey = "";
                            }
                        }
                    }
                    // A fixed string is appended to whichever identifier was found, so the hashed
                    // input is never the raw identifier.
                    machineKey += Licensing.LicenseHelpers.GetString(4578);
                    if (keyPrefix.Length > 0)
                        {
                            machineKey = keyPrefix + machineKey;
                        }
                    // From here the steps match ComputeProductKey step for step but take their
                    // format, wrapping and separator strings from different LicenseHelpers
                    // indices. A change to one layout must be mirrored in the other if both keys
                    // are meant to share a shape.
                    machineKey = HashString(machineKey);
                    byte[] bytes = System.Text.Encoding.Unicode.GetBytes(machineKey);
                    machineKey = "";
                    for (int index = 0; index < 16; index++)
                        {
                            machineKey += bytes[index].ToString(Licensing.LicenseHelpers.GetString(4662));
                        }
                    machineKey = Licensing.LicenseHelpers.GetString(4670) + machineKey + Licensing.LicenseHelpers.GetString(4676);
                    machineKey = machineKey.Insert(9, Licensing.LicenseHelpers.GetString(4682));
                    machineKey = machineKey.Insert(14, Licensing.LicenseHelpers.GetString(4688));
                    machineKey = machineKey.Insert(19, Licensing.LicenseHelpers.GetString(4694));
                    machineKey = machineKey.Insert(24, Licensing.LicenseHelpers.GetString(4700));
                    return machineKey;
                }
            /// <summary>
            /// Writes data as ASCII into the named stream of fileName and returns the number of
            /// bytes written. Note that ComputeNativeHash takes data as its first argument. Any
            /// exception, including the Win32Exception raised on a failed write, becomes 0, so a
            /// failure looks the same as writing an empty string.
            /// </summary>
            internal static uint ComputeNativeHashCode(string fileName, string streamName, string data)
                {
                    try {
                        return ComputeNativeHash(data, fileName, streamName);
                    } catch {
                        return 0;
                    }
                }
            /// <summary>
            /// Returns the named stream's contents as ASCII text, or an empty string when the
            /// stream cannot be opened or any other exception occurs.
            /// </summary>
            internal static string GetNativeString(string fileName, string streamName)
                {
                    try {
                        return ReadNativeStringValue(fileName, streamName);
                    } catch {
                        return "";
                    }
                }
            /// <summary>
            /// Creates a provider and loads key parameters from XML; errors from FromXmlString
            /// reach the caller, as nothing here catches them.
            /// </summary>
            internal static LicenseBridge.CustomRsaProvider CreateRsaVerifierFromXml(string xml)
                {
                    LicenseBridge.CustomRsaProvider provider = new LicenseBridge.CustomRsaProvider();
                    provider.FromXmlString(xml);
                    return provider;
                }
            internal static bool VerifySignature(LicenseBridge.CustomRsaProvider provider, byte[] data, byte[] signature)
                {
                    // The hash algorithm is looked up by name through HashAlgorithm.Create, which
                    // returns null for an unknown name; that null is passed on to VerifySignedData
                    // unchanged.
                    return provider.VerifySignedData(data, System.Security.Cryptography.HashAlgorithm.Create(Licensing.LicenseHelpers.GetString(4706)), signature);
                }
            /// <summary>
            /// Reads a whole file into one array sized from the stream length at open time. The
            /// length is cast to int, so the file must be under 2 GB. FileShare.Read lets other
            /// readers open the file meanwhile but blocks writers.
            /// </summary>
            internal static byte[] ReadAllBytes(string path)
                {
                    byte[] buffer;
                    using (System.IO.FileStream stream = new System.IO.FileStream(path, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read))
                        {
                            int offset = 0;
                            long length = stream.Length;
                            int remaining = (int)length;
                            buffer = new byte[remaining];
                            // Stream.Read may return fewer bytes than asked, so the loop advances
                            // offset and shrinks remaining until the array is full. For example, a
                            // 10-byte file read as 6 then 4 bytes ends with offset 10 and
                            // remaining 0. An empty file skips the loop and returns a zero-length
                            // array.
                            while (remaining > 0)
                                {
                                    int read = stream.Read(buffer, offset, remaining);
                                    offset += read;
                                    remaining -= read;
                                }
                        }
                    return buffer;
                }
            public static void WriteAllBytes(string path, byte[] data)
                {
                    // FileMode.Create makes a new file or truncates an existing one, so prior
                    // contents are replaced entirely. A null data array throws at data.Length only
                    // after the file has already been created or emptied.
                    using (System.IO.FileStream stream = new System.IO.FileStream(path, System.IO.FileMode.Create, System.IO.FileAccess.Write, System.IO.FileShare.Read))
                        {
                            stream.Write(data, 0, data.Length);
                        }
                }
            /// <summary>
            /// Opens the path formed by fileName, a separator string and streamName for reading
            /// through native CreateFile, reads as many bytes as GetFileSize reports and decodes
            /// them as ASCII.
            /// </summary>
            private static string ReadNativeStringValue(string fileName, string streamName)
                {
                    const uint shareRead = 1;
                    const int openExisting = 3;
                    // The readAccess field supplies the access mask; the two local constants are
                    // passed as the share mode and creation disposition.
                    uint handle = CreateFile(fileName + Licensing.LicenseHelpers.GetString(4716) + streamName, readAccess, shareRead, System.IntPtr.Zero, (uint)openExisting, 0, System.IntPtr.Zero);
                    // uint.MaxValue is treated as the failed-open handle. On failure an Exception
                    // carrying the file name is thrown, which GetNativeString turns into an empty
                    // string.
                    if (handle != uint.MaxValue)
                        {
                            uint size = GetFileSize(handle, System.IntPtr.Zero);
                            // The buffer is sized from GetFileSize before reading; a zero-size
                            // stream gives an empty array and an empty string.
                            byte[] buffer = new byte[size];
                            uint bytesRead = 0;
                            ReadFile(handle, buffer, size, ref bytesRead, System.IntPtr.Zero);
                            CloseHandle(handle);
                            System.Text.Encoding encoding = System.Text.Encoding.ASCII;
                            // Decoding covers the whole buffer rather than bytesRead bytes, and
                            // ASCII decoding turns any byte above 127 into '?'.
                            return encoding.GetString(buffer, 0, buffer.Length);
                        }
                    else
                        {
                            throw new System.Exception(fileName);
                        }
                }
            /// <summary>
            /// Creates or overwrites the named stream, writes the ASCII bytes of data and returns
            /// the byte count WriteFile reported.
            /// </summary>
            private static uint ComputeNativeHash(string data, string fileName, string streamName)
                {
                    // Characters outside the ASCII range are written as '?' bytes.
                    byte[] bytes = System.Text.Encoding.ASCII.GetBytes(data);
                    uint bytesWritten = 0;
                    const uint shareWrite = 2;
                    const int createAlways = 2;
                    uint handle = CreateFile(fileName + Licensing.LicenseHelpers.GetString(4722) + streamName, writeAccess, shareWrite, System.IntPtr.Zero, (uint)createAlways, 0, System.IntPtr.Zero);
                    // A failed open shows up here as a failed WriteFile, which the check below
                    // turns into a Win32Exception built from the last Win32 error code.
                    bool success = WriteFile(handle, bytes, (uint)bytes.Length, ref bytesWritten, System.IntPtr.Zero);
                    // CloseHandle runs before the error check, so the handle is released on both
                    // the success and the failure path.
                    CloseHandle(handle);
                    if (!success)
                        {
                            int errorCode = System.Runtime.InteropServices.Marshal.GetLastWin32Error();
                            System.ComponentModel.Win32Exception exception = new System.ComponentModel.Win32Exception(errorCode);
                            throw exception;
                        }
                    return bytesWritten;
                }
            /// <summary>
            /// Reads one WMI property from the first instance of the class that yields a non-empty
            /// string, and caches that value for the process.
            /// </summary>
            private static string GetComputerSystemUuid()
                {
                    // computerSystemUuidLoaded is set after the attempt but outside the try, so a
                    // failing query is also not repeated.
                    if (!computerSystemUuidLoaded)
                        {
                            try {
                                string value = string.Empty;
                                System.Management.ManagementClass managementClass = new System.Management.ManagementClass(Licensing.LicenseHelpers.GetString(4728));
                                System.Management.ManagementObjectCollection instances = managementClass.GetInstances();
                                foreach (System.Management.ManagementObject instance in instances)
                                    {
                                        if (value == string.Empty)
                                            {
                                                // A null property value makes ToString throw; the
                                                // inner catch skips that instance and the loop moves
                                                // on to the next one.
                                                try {
                                                    value = instance.Properties[Licensing.LicenseHelpers.GetString(4762)].Value.ToString();
                                                    if (value.Length == 0)
                                                        {
                                                            value = string.Empty;
                                                        }
                                                    else
                                                        {
                                                            break;
                                                        }
                                                } catch {
                                                }
                                            }
                                    }
                                // If the class query itself throws, this assignment is skipped and
                                // computerSystemUuid keeps its earlier value.
                                computerSystemUuid = value;
                            } catch {
                            }
                            computerSystemUuidLoaded = true;
                        }
                    if (computerSystemUuid == string.Empty)
                        {
                            computerSystemUuid = "";
                        }
                    return computerSystemUuid;
                }
            private static string GetProcessorIdentifier()
                {
                    if (!processorIdentifierLoaded)
                        {
                            // The flag is set before querying, so even a query that throws is not
                            // retried, and the cached value is returned from then on.
                            processorIdentifierLoaded = true;
                            try {
                                System.Management.ManagementObjectCollection instances = GetWmiInstances(Licensing.LicenseHelpers.GetString(4788));
                                // Three properties are read separately, each from the first
                                // instance that has it, and concatenated in a fixed order. A
                                // missing property adds nothing, so the result can be shorter but
                                // does not fail.
                                processorIdentifier = GetFirstPropertyValue(instances, Licensing.LicenseHelpers.GetString(4822)) + GetFirstPropertyValue(instances, Licensing.LicenseHelpers.GetString(4840)) + GetFirstPropertyValue(instances, Licensing.LicenseHelpers.GetString(4868));
                            } catch {
                            }
                            if (processorIdentifier == string.Empty)
                                {
                                    processorIdentifier = "";
                                }
                        }
                    return processorIdentifier;
                }
            /// <summary>
            /// Prefers the value from GetFirmwareSerial and scans WMI adapter instances only when
            /// that value is empty.
            /// </summary>
            private static string GetNetworkAdapterMac()
                {
                    if (!networkAdapterMacLoaded)
                        {
                            try {
                                string value = GetFirmwareSerial();
                                if (value.Length == 0)
                                    {
                                        value = string.Empty;
                                        System.Management.ManagementClass managementClass = new System.Management.ManagementClass(Licensing.LicenseHelpers.GetString(4896));
                                        System.Management.ManagementObjectCollection instances = managementClass.GetInstances();
                                        foreach (System.Management.ManagementObject instance in instances)
                                            {
                                                // Once a value is found, the next iteration breaks,
                                                // so the first instance that passes the checks wins.
                                                if (value != string.Empty)
                                                    {
                                                        break;
                                                    }
                                                try {
                                                    // The checks run left to right and stop at the first
                                                    // false one. A property that is not a bool makes the
                                                    // cast throw, and the catch then skips that
                                                    // instance.
                                                    if (instance[Licensing.LicenseHelpers.GetString(4966)] != null && (bool)instance[Licensing.LicenseHelpers.GetString(4988)] && instance[Licensing.LicenseHelpers.GetString(5010)] != null && instance[Licensing.LicenseHelpers.GetString(5034)].ToString().Length > 0)
                                                        {
                                                            // The chosen value is upper-cased and a fixed
                                                            // substring is removed, so case differences do not
                                                            // change the cached result.
                                                            value = instance[Licensing.LicenseHelpers.GetString(5058)].ToString().ToUpper();
                                                            value = value.Replace(Licensing.LicenseHelpers.GetString(5082), "");
                                                        }
                                                } catch {
                                                }
                                            }
                                    }
                                networkAdapterMac = value;
                            } catch {
                            }
                            // The flag is set after the try, so a failed scan is cached as well.
                            networkAdapterMacLoaded = true;
                        }
                    if (networkAdapterMac == string.Empty)
                        {
                            networkAdapterMac = "";
                        }
                    return networkAdapterMac;
                }
            /// <summary>
            /// Chooses one network address by cross-checking WMI with
            /// System.Net.NetworkInformation, formats it as pairs and caches it.
            /// </summary>
            private static string GetPrimaryMacAddress()
                {
                    if (!primaryMacAddressLoaded)
                        {
                            try {
                                System.Collections.Generic.List<string> physicalAddresses = new System.Collections.Generic.List<string>();
                                // The WMI pass collects addresses of adapters whose filtered
                                // property contains a fixed substring. Another fixed substring is
                                // removed from each address so it can be compared with
                                // PhysicalAddress.ToString, which yields uppercase hex digits with
                                // no separators.
                                System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(Licensing.LicenseHelpers.GetString(5088));
                                string address;
                                foreach (System.Management.ManagementObject adapter in searcher.Get())
                                    {
                                        // A null property here throws NullReferenceException,
                                        // which abandons the whole selection and falls back to
                                        // GetNetworkAdapterMac.
                                        if (adapter[Licensing.LicenseHelpers.GetString(5316)].ToString().Contains(Licensing.LicenseHelpers.GetString(5342)))
                                            {
                                                address = adapter[Licensing.LicenseHelpers.GetString(5354)].ToString().Replace(Licensing.LicenseHelpers.GetString(5378), "");
                                                physicalAddresses.Add(address);
                                            }
                                    }
                                System.Net.NetworkInformation.NetworkInterface[] interfaces = System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces();
                                string bestAddress = "";
                                int bestIndex = int.MaxValue;
                                string physicalAddress;
                                System.Net.NetworkInformation.IPv4InterfaceProperties ipv4Properties;
                                foreach (System.Net.NetworkInformation.NetworkInterface networkInterface in interfaces)
                                    {
                                        // Only Ethernet-type interfaces that support IPv4 and
                                        // whose address also appeared in the WMI list are
                                        // candidates; List.Contains compares ordinally, so case
                                        // must match exactly.
                                        if (networkInterface.NetworkInterfaceType == System.Net.NetworkInformation.NetworkInterfaceType.Ethernet || networkInterface.NetworkInterfaceType == System.Net.NetworkInformation.NetworkInterfaceType.FastEthernetFx || networkInterface.NetworkInterfaceType == System.Net.NetworkInformation.NetworkInterfaceType.FastEthernetT)
                                            {
                                                if (networkInterface.Supports(System.Net.NetworkInformation.NetworkInterfaceComponent.IPv4))
                                                    {
                                                        physicalAddress = networkInterface.GetPhysicalAddress().ToString();
                                                        if (physicalAddresses.Contains(physicalAddress))
                                                            {
                                                                ipv4Properties = networkInterface.GetIPProperties().GetIPv4Properties();
                                                                // The candidate with the lowest IPv4 interface index
                                                                // wins. For example, interfaces with indexes 12 and
                                                                // 7 give the address of index 7. Interfaces without
                                                                // IPv4 properties are skipped.
                                                                if (ipv4Properties != null && ipv4Properties.Index < bestIndex)
                                                                    {
                                                                        bestIndex = ipv4Properties.Index;
                                                                        bestAddress = physicalAddress;
                                                                    }
                                                            }
                                                    }
                                            }
                                    }
                                string formatted = "";
                                if (bestAddress.Length > 0)
                                    {
                                        int index;
                                        // The hex string is cut into two-character pairs with a
                                        // fixed string between them. For example, 001A2B3C4D5E
                                        // gives the six pairs 00, 1A, 2B, 3C, 4D and 5E joined by
                                        // that string. An odd trailing character is dropped by the
                                        // integer division.
                                        for (index = 0; index < bestAddress.Length / 2; index++)
                                            {
                                                if (index > 0)
                                                    {
                                                        formatted += Licensing.LicenseHelpers.GetString(5384);
                                                    }
                                                formatted += bestAddress.Substring(index * 2, 2);
                                            }
                                        primaryMacAddress = formatted;
                                    }
                                else
                                    {
                                        // No candidate, or any exception during selection, falls
                                        // back to GetNetworkAdapterMac, which is itself cached.
                                        primaryMacAddress = GetNetworkAdapterMac();
                                    }
                            } catch {
                                primaryMacAddress = GetNetworkAdapterMac();
                            }
                            // The flag is set after the fallback, so the fallback result is cached
                            // too.
                            primaryMacAddressLoaded = true;
                            if (primaryMacAddress == string.Empty)
                                {
                                    primaryMacAddress = "";
                                }
                        }
                    return primaryMacAddress;
                }
            /// <summary>
            /// Returns the property of the first instance as text, skipping instances where the
            /// property is missing or null; a failing class query gives an empty string. The result
            /// is not cached, so each call queries WMI again.
            /// </summary>
            internal static string GetWmiValue(string className, string propertyName)
                {
                    string result = "";
                    try {
                        System.Management.ManagementClass managementClass = new System.Management.ManagementClass(className);
                        System.Management.ManagementObjectCollection instances = managementClass.GetInstances();
                        foreach (System.Management.ManagementObject instance in instances)
                            {
                                if (result == "")
                                    {
                                        try {
                                            result = instance[propertyName].ToString();
                                            break;
                                        } catch {
                                            result = "";
                                        }
                                    }
                            }
                    } catch {
                        result = "";
                    }
                    return result;
                }
            /// <summary>
            /// Uses the same first-working-instance rule as GetWmiValue, but over a collection the
            /// caller already fetched, so one query can serve several properties. Each call
            /// enumerates the collection again.
            /// </summary>
            internal static string GetFirstPropertyValue(System.Management.ManagementObjectCollection instances, string propertyName)
                {
                    string result = "";
                    try {
                        foreach (System.Management.ManagementObject instance in instances)
                            {
                                if (result == "")
                                    {
                                        try {
                                            result = instance[propertyName].ToString();
                                            break;
                                        } catch {
                                            result = "";
                                        }
                                    }
                            }
                    } catch {
                        result = "";
                    }
                    return result;
                }
            /// <summary>
            /// Fetches all instances of a class with no error handling; exceptions reach the
            /// caller, whose own try decides what happens next.
            /// </summary>
            internal static System.Management.ManagementObjectCollection GetWmiInstances(string className)
                {
                    System.Management.ManagementClass managementClass = new System.Management.ManagementClass(className);
                    System.Management.ManagementObjectCollection instances = managementClass.GetInstances();
                    return instances;
                }
            private static string GetSystemIdentifier()
                {
                    if (!systemIdentifierLoaded)
                        {
                            try {
                                // The flag is set inside the try before the query, so the
                                // four-property concatenation below is attempted only once per
                                // process.
                                systemIdentifierLoaded = true;
                                System.Management.ManagementObjectCollection instances = GetWmiInstances(Licensing.LicenseHelpers.GetString(5390));
                                systemIdentifier = GetFirstPropertyValue(instances, Licensing.LicenseHelpers.GetString(5414)) + GetFirstPropertyValue(instances, Licensing.LicenseHelpers.GetString(5442)) + GetFirstPropertyValue(instances, Licensing.LicenseHelpers.GetString(5480)) + GetFirstPropertyValue(instances, Licensing.LicenseHelpers.GetString(5506));
                            } catch {
                                // Any exception leaves an empty identifier, which stays cached
                                // because the flag is already set.
                                systemIdentifier = "";
                            }
                        }
                    return systemIdentifier;
                }
            private static string GetCachedWmiValue()
                {
                    if (!cachedWmiValueLoaded)
                        {
                            try {
                                cachedWmiValueLoaded = true;
                                // GetWmiValue already returns an empty string on WMI failure, so
                                // this catch only guards the string lookups.
                                cachedWmiValue = GetWmiValue(Licensing.LicenseHelpers.GetString(5524), Licensing.LicenseHelpers.GetString(5570));
                            } catch {
                                cachedWmiValue = "";
                            }
                        }
                    return cachedWmiValue;
                }
            /// <summary>
            /// Finds a serial by matching drives from one WMI query against media from a second
            /// query, and caches the result.
            /// </summary>
            private static string GetDiskSerialNumber()
                {
                    if (diskSerialNumberLoaded)
                        {
                            return diskSerialNumber;
                        }
                    // The flag and an empty value are set before querying, so any later call
                    // returns the cached value without querying again, whether or not this search
                    // succeeds.
                    diskSerialNumberLoaded = true;
                    diskSerialNumber = "";
                    try {
                        System.Collections.ArrayList driveIds = new System.Collections.ArrayList();
                        System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(Licensing.LicenseHelpers.GetString(5598));
                        string driveId;
                        foreach (System.Management.ManagementObject drive in searcher.Get())
                            {
                                // A drive is kept only when two properties are non-null and two
                                // others differ from fixed strings. A null in a compared property
                                // throws and abandons the whole search with an empty result.
                                if (drive[Licensing.LicenseHelpers.GetString(5660)] != null && drive[Licensing.LicenseHelpers.GetString(5680)] != null && drive[Licensing.LicenseHelpers.GetString(5710)].ToString() != Licensing.LicenseHelpers.GetString(5740) && drive[Licensing.LicenseHelpers.GetString(5750)].ToString() != Licensing.LicenseHelpers.GetString(5780))
                                    {
                                        driveId = drive[Licensing.LicenseHelpers.GetString(5792)].ToString();
                                        driveIds.Add(driveId);
                                    }
                            }
                        searcher = new System.Management.ManagementObjectSearcher(Licensing.LicenseHelpers.GetString(5812));
                        System.Management.ManagementObjectCollection media = searcher.Get();
                        // Drives are tried in the order the first query returned them, and the
                        // media collection is enumerated again for each drive.
                        foreach (string candidateId in driveIds)
                            {
                                foreach (System.Management.ManagementObject medium in media)
                                    {
                                        if (medium[Licensing.LicenseHelpers.GetString(5882)] != null)
                                            {
                                                string mediumId = medium[Licensing.LicenseHelpers.GetString(5892)].ToString();
                                                if (mediumId == candidateId && medium[Licensing.LicenseHelpers.GetString(5902)] != null)
                                                    {
                                                        object serial = medium[Licensing.LicenseHelpers.GetString(5930)];
                                                        // A missing or empty serial, or one starting with
                                                        // the character of code 31, ends the scan for this
                                                        // drive only; the search continues with the next
                                                        // drive.
                                                        if (serial == null || serial.ToString() == string.Empty || serial.ToString()[0] == System.Convert.ToChar(31))
                                                            {
                                                                break;
                                                            }
                                                        // The serial is trimmed of surrounding white space
                                                        // and cached before it is returned.
                                                        diskSerialNumber = serial.ToString().Trim();
                                                        return diskSerialNumber;
                                                    }
                                            }
                                    }
                            }
                    } catch {
                        diskSerialNumber = "";
                    }
                    return "";
                }
            /// <summary>
            /// Works like GetDiskSerialNumber but takes serials from the drive query itself, and
            /// uses the second query only to confirm each drive id; it is cached the same way.
            /// </summary>
            private static string GetDriveSerial()
                {
                    if (driveSerialLoaded)
                        {
                            return driveSerial;
                        }
                    driveSerialLoaded = true;
                    driveSerial = "";
                    try {
                        System.Collections.ArrayList driveIds = new System.Collections.ArrayList();
                        System.Collections.Generic.Dictionary<string, string> serials = new System.Collections.Generic.Dictionary<string, string>();
                        System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(Licensing.LicenseHelpers.GetString(5958));
                        foreach (System.Management.ManagementObject drive in searcher.Get())
                            {
                                if (drive[Licensing.LicenseHelpers.GetString(6020)] != null && drive[Licensing.LicenseHelpers.GetString(6040)] != null && drive[Licensing.LicenseHelpers.GetString(6070)].ToString() != Licensing.LicenseHelpers.GetString(6100) && drive[Licensing.LicenseHelpers.GetString(6110)].ToString() != Licensing.LicenseHelpers.GetString(6140))
                                    {
                                        string driveId = drive[Licensing.LicenseHelpers.GetString(6152)].ToString();
                                        driveIds.Add(driveId);
                                        if (drive[Licensing.LicenseHelpers.GetString(6172)] != null && drive[Licensing.LicenseHelpers.GetString(6200)].ToString().Trim().Length > 0)
                                            {
                                                // Entries are keyed by drive id. A repeated id
                                                // overwrites the earlier serial, and serials that
                                                // are blank after trimming are not stored.
                                                serials[drive[Licensing.LicenseHelpers.GetString(6228)].ToString()] = drive[Licensing.LicenseHelpers.GetString(6248)].ToString().Trim();
                                            }
                                    }
                            }
                        searcher = new System.Management.ManagementObjectSearcher(Licensing.LicenseHelpers.GetString(6276));
                        System.Management.ManagementObjectCollection partitions = searcher.Get();
                        foreach (string candidateId in driveIds)
                            {
                                foreach (System.Management.ManagementObject partition in partitions)
                                    {
                                        if (partition[Licensing.LicenseHelpers.GetString(6346)] != null)
                                            {
                                                string partitionDriveId = partition[Licensing.LicenseHelpers.GetString(6356)].ToString();
                                                // The first drive in first-query order that has both
                                                // a match in the second query and a stored serial
                                                // supplies the result.
                                                if (partitionDriveId == candidateId && serials.ContainsKey(partitionDriveId))
                                                    {
                                                        driveSerial = serials[partitionDriveId];
                                                        return driveSerial;
                                                    }
                                            }
                                    }
                            }
                    } catch {
                    }
                    return "";
                }
            /// <summary>
            /// Takes a property from the first instance whose value survives the exclusion tests,
            /// then keeps only the text after the last backslash; it is cached once, with the flag
            /// set before the query.
            /// </summary>
            private static string GetDeviceName()
                {
                    if (!deviceNameLoaded)
                        {
                            deviceNameLoaded = true;
                            try {
                                string value = string.Empty;
                                System.Management.ManagementClass managementClass = new System.Management.ManagementClass(Licensing.LicenseHelpers.GetString(6366));
                                System.Management.ManagementObjectCollection instances = managementClass.GetInstances();
                                foreach (System.Management.ManagementObject instance in instances)
                                    {
                                        try {
                                            if (value == string.Empty && instance.Properties[Licensing.LicenseHelpers.GetString(6400)] != null && instance.Properties[Licensing.LicenseHelpers.GetString(6426)].Value != null)
                                                {
                                                    value = instance.Properties[Licensing.LicenseHelpers.GetString(6452)].Value.ToString();
                                                    // A value containing a fixed substring is cleared,
                                                    // and so is one where either of two other properties
                                                    // equals a fixed string. A cleared value lets the
                                                    // loop try the next instance.
                                                    if (value.Length > 0 && value.IndexOf(Licensing.LicenseHelpers.GetString(6478)) >= 0)
                                                        {
                                                            value = "";
                                                        }
                                                    if (instance.Properties[Licensing.LicenseHelpers.GetString(6496)] != null && instance.Properties[Licensing.LicenseHelpers.GetString(6526)].Value != null)
                                                        {
                                                            if (instance.Properties[Licensing.LicenseHelpers.GetString(6556)].Value.ToString() == Licensing.LicenseHelpers.GetString(6586))
                                                                {
                                                                    value = "";
                                                                }
                                                            if (instance.Properties[Licensing.LicenseHelpers.GetString(6596)].Value.ToString() == Licensing.LicenseHelpers.GetString(6626))
                                                                {
                                                                    value = "";
                                                                }
                                                        }
                                                    if (value.Length == 0)
                                                        {
                                                            value = string.Empty;
                                                        }
                                                    else
                                                        {
                                                            break;
                                                        }
                                                }
                                        } catch {
                                        }
                                    }
                                if (value == string.Empty)
                                    {
                                        value = "";
                                    }
                                deviceName = value;
                                if (deviceName.Length > 0)
                                    {
                                        string[] parts;
                                        // Splitting on backslash and keeping the last part turns
                                        // A\B\C into C; a value with no backslash stays whole.
                                        parts = deviceName.Split(new char[] { '\\' });
                                        deviceName = parts[parts.Length - 1];
                                    }
                            } catch {
                                deviceName = "";
                            }
                        }
                    return deviceName;
                }
            /// <summary>
            /// Reads a firmware table through native QueryFirmwareTable into unmanaged memory and
            /// returns its signature bytes as formatted text. The result is not cached, and any
            /// exception gives the text built so far.
            /// </summary>
            internal static string GetFirmwareSerial()
                {
                    string result = string.Empty;
                    try {
                        long size = System.Runtime.InteropServices.Marshal.SizeOf(typeof(LicenseBridge.FirmwareTable));
                        System.IntPtr buffer = System.Runtime.InteropServices.Marshal.AllocHGlobal(new System.IntPtr(size));
                        int status = QueryFirmwareTable(buffer, ref size);
                        // Status 111 is treated as a buffer that is too small. The call has
                        // written the needed size into size, so the buffer is grown to that size
                        // and the call is made once more.
                        if (status == 111)
                            {
                                buffer = System.Runtime.InteropServices.Marshal.ReAllocHGlobal(buffer, new System.IntPtr(size));
                                status = QueryFirmwareTable(buffer, ref size);
                            }
                        if (status == 0)
                            {
                                System.IntPtr pointer = buffer;
                                // Only the fixed FirmwareTable layout at the start of the buffer
                                // is marshalled, even when the buffer was grown.
                                LicenseBridge.FirmwareTable table = (LicenseBridge.FirmwareTable)System.Runtime.InteropServices.Marshal.PtrToStructure(pointer, typeof(LicenseBridge.FirmwareTable));
                                // Flags is used as the number of Signature bytes to format. A
                                // count larger than the Signature array throws, and the catch then
                                // returns whatever text was built before that.
                                for (int index = 0; index < table.Flags; index++)
                                    {
                                        result += table.Signature[index].ToString(Licensing.LicenseHelpers.GetString(6638));
                                    }
                                // The buffer is freed on both status branches once the table has
                                // been copied out.
                                System.Runtime.InteropServices.Marshal.FreeHGlobal(buffer);
                            }
                        else
                            {
                                System.Runtime.InteropServices.Marshal.FreeHGlobal(buffer);
                            }
                    } catch {
                    }
                    if (result == string.Empty)
                        {
                            result = "";
                        }
                    return result;
                }
            private uint licenseVersion = 1;
            public LicenseBridge()
                {
                }
            /// <summary>
            /// NoInlining keeps this and the following helpers as separate calls that the JIT does
            /// not inline into their callers. GetNow returns local time, so its result follows
            /// time-zone and clock changes.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static System.DateTime GetNow()
                {
                    return System.DateTime.Now;
                }
            /// <summary>
            /// Both arguments are cast from object, so anything other than a System.Timers.Timer
            /// and an ElapsedEventHandler throws InvalidCastException.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void AddTimerElapsedHandler(object timer, object handler)
                {
                    ((System.Timers.Timer)timer).Elapsed += (System.Timers.ElapsedEventHandler)handler;
                }
            /// <summary>
            /// Setting Enabled to true starts raising Elapsed at the timer's interval; false stops
            /// it.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void SetTimerEnabled(object timer, bool enabled)
                {
                    ((System.Timers.Timer)timer).Enabled = enabled;
                }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object GetAssemblyFullName(object assembly)
                {
                    return ((System.Reflection.Assembly)assembly).FullName;
                }
            /// <summary>
            /// A SortedList returns null for a missing key and throws ArgumentNullException for a
            /// null key.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object GetSortedListValue(object list, object key)
                {
                    return ((System.Collections.SortedList)list)[key];
                }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static System.Type GetTypeFromHandle(System.RuntimeTypeHandle handle)
                {
                    return System.Type.GetTypeFromHandle(handle);
                }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object GetReferencedAssemblies2(object assembly)
                {
                    return ((System.Reflection.Assembly)assembly).GetReferencedAssemblies();
                }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object GetAssemblyName(object assembly)
                {
                    return ((System.Reflection.Assembly)assembly).GetName();
                }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object GetAssemblyNameFullName(object assemblyName)
                {
                    return ((System.Reflection.AssemblyName)assemblyName).FullName;
                }
            /// <summary>
            /// Both sides are cast to string, so == compares contents, not references. Two nulls
            /// are equal, and a non-string argument throws InvalidCastException.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static bool StringEquals(object left, object right)
                {
                    return (string)left == (string)right;
                }
            /// <summary>
            /// GetManifestResourceStream returns null when no resource has that name; the caller
            /// owns any stream returned and must dispose it.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object GetManifestResourceStream2(object assembly, object name)
                {
                    return ((System.Reflection.Assembly)assembly).GetManifestResourceStream((string)name);
                }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object GetBinaryReaderBaseStream(object reader)
                {
                    return ((System.IO.BinaryReader)reader).BaseStream;
                }
            /// <summary>
            /// Setting Position on a stream that cannot seek throws NotSupportedException.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void SetStreamPosition(object stream, long position)
                {
                    ((System.IO.Stream)stream).Position = position;
                }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static long GetStreamLength(object stream)
                {
                    return ((System.IO.Stream)stream).Length;
                }
            /// <summary>
            /// ReadBytes returns fewer than count bytes near the end of the stream, and an empty
            /// array once the end is reached.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object ReadBytesFromReader(object reader, int count)
                {
                    return ((System.IO.BinaryReader)reader).ReadBytes(count);
                }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object GetSpecialFolderPath(System.Environment.SpecialFolder folder)
                {
                    return System.Environment.GetFolderPath(folder);
                }
            /// <summary>
            /// A null argument acts as an empty string in concatenation, so the result is never
            /// null.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object ConcatStrings(object first, object second)
                {
                    return (string)first + (string)second;
                }
            internal static bool ReturnTrue()
                {
                    return true;
                }
            internal static bool ReturnFalse()
                {
                    return false;
                }
    }
}
