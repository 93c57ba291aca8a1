/*
 * Converts IP addresses between dotted text and a twelve-digit form in which each octet takes
 * exactly three digits. Parse and Edit split input into four octet strings: dotted parts are
 * zero-padded, and undotted input is cut into three-character slices. The two differ in how they
 * report bad or empty input. PanelIPSendDataPrepare checks a dotted address and builds the
 * twelve-digit string. PanelIPReceiveDataPrepare goes the other way, stripping leading zeros to
 * rebuild the dotted form. The class keeps no state.
 */
using System;
using Ralsalor.Valtelix.Entities.Concrete;

namespace Ralsalor.Valtelix.Infrastructure.Parsing
{
    public static class IPAddressParse
    {
        /// <summary>
        /// Girilen Değere Göre Ip'yi 3 haneli yapar.Ip Adresi Formatı:000.000.000.000
        /// </summary>
        /// <param name="ip"></param>
        /// <returns></returns>
        public static IPParse Parse(string ip)
        {
            // The result is created first so that both the success path and the error path return
            // it. Only null or empty input returns null instead.
            IPParse ipParse = new IPParse();
            if (!string.IsNullOrEmpty(ip))
            {
                if (ip.Contains("."))
                {
                    string[] ipParts = ip.Split('.');
                    foreach (var item in ipParts)
                    {
                        if (string.IsNullOrEmpty(ipParse.IpAddress1))
                        {
                            ipParse.IpAddress1 = item.PadLeft(3, '0');
                        }
                        else if (string.IsNullOrEmpty(ipParse.IpAddress2))
                        {
                            ipParse.IpAddress2 = item.PadLeft(3, '0');
                        }
                        else if (string.IsNullOrEmpty(ipParse.IpAddress3))
                        {
                            ipParse.IpAddress3 = item.PadLeft(3, '0');
                        }
                        else if (string.IsNullOrEmpty(ipParse.IpAddress4))
                        {
                            ipParse.IpAddress4 = item.PadLeft(3, '0');
                            // A fifth or later part is ignored.
                            break;
                        }
                    }
                    return ipParse;
                }
                // Substring throws ArgumentOutOfRangeException when the input is shorter than
                // twelve characters. Characters after the twelfth are ignored, and non-digits are
                // not rejected.
                try
                {
                    ipParse.IpAddress1 = ip.Substring(0, 3);
                    ipParse.IpAddress2 = ip.Substring(3, 3);
                    ipParse.IpAddress3 = ip.Substring(6, 3);
                    ipParse.IpAddress4 = ip.Substring(9, 3);
                    return ipParse;
                }
                catch (Exception)
                {
                    // Octets cut before the throw stay set. With seven characters, for example,
                    // IpAddress1 and IpAddress2 are filled and the third cut fails.
                    ipParse.ErrorMessage = "Ip Adresi İstenilen Formatta Değil. Örnek Formatlar: 192168002001,192.168.002.001, 192.168.2.1 ";
                    return ipParse;
                }
            }
            // Reached only for null or empty input.
            return null;
        }

        /// <summary>
        /// Girilen Değere Göre Ip'yi 3 haneli yapar. Ip Adresi Formatı:000.000.000.000
        /// </summary>
        /// <param name="ip"></param>
        /// <returns></returns>
        public static IPAddressEdit Edit(string ip)
        {
            // Edit never returns null; every path returns this object with either ErrorMessage or
            // SuccessMessage set.
            IPAddressEdit ipEdit = new IPAddressEdit();
            if (!string.IsNullOrEmpty(ip))
            {
                // Same splitting as Parse, but success is reported whatever the part count or
                // values, e.g. "10.0.0" fills three octets and still succeeds.
                if (ip.Contains("."))
                {
                    string[] ipParts = ip.Split('.');
                    foreach (var item in ipParts)
                    {
                        if (string.IsNullOrEmpty(ipEdit.IpAddress1))
                        {
                            ipEdit.IpAddress1 = item.PadLeft(3, '0');
                        }
                        else if (string.IsNullOrEmpty(ipEdit.IpAddress2))
                        {
                            ipEdit.IpAddress2 = item.PadLeft(3, '0');
                        }
                        else if (string.IsNullOrEmpty(ipEdit.IpAddress3))
                        {
                            ipEdit.IpAddress3 = item.PadLeft(3, '0');
                        }
                        else if (string.IsNullOrEmpty(ipEdit.IpAddress4))
                        {
                            ipEdit.IpAddress4 = item.PadLeft(3, '0');
                            break;
                        }
                    }
                    ipEdit.SuccessMessage = "İşlem Başarılı";
                    return ipEdit;
                }

                // Undotted input must be twelve digits, cut into four three-digit octets.
                if (ip.Length == 12 && ip.All(char.IsDigit))
                {
                    ipEdit.IpAddress1 = ip.Substring(0, 3);
                    ipEdit.IpAddress2 = ip.Substring(3, 3);
                    ipEdit.IpAddress3 = ip.Substring(6, 3);
                    ipEdit.IpAddress4 = ip.Substring(9, 3);
                    ipEdit.SuccessMessage = "İşlem Başarılı";
                    return ipEdit;
                }

                // Undotted input that isn't exactly twelve digits ends here, e.g. eleven digits or
                // a letter, and no octet is set.
                ipEdit.ErrorMessage = "Ip Adresi İstenilen Formatta Değil. Örnek Formatlar: 192168002001,192.168.002.001, 192.168.2.1 ";
                return ipEdit;
            }
            // Null or empty input gets the same error text.
            ipEdit.ErrorMessage = "Ip Adresi İstenilen Formatta Değil. Örnek Formatlar: 192168002001,192.168.002.001, 192.168.2.1 ";
            return ipEdit;
        }

        /// <summary>
        /// Ip Adresi Panele Göndermek İçin Ilk Hazırlar.Örn: Ip = 192.168.2.1 ise ip'yi ilk Hazeırlar: IpAddress1 =192  IpAddress2= 168, IpAddress3 =002  IpAddress4 =001 , IpAddressWithoutDots =192168002001
        /// </summary>
        /// <param name="ipAddress"></param>
        /// <returns></returns>
        public static IPAddressEdit PanelIPSendDataPrepare(string ipAddress)
        {
            IPAddressEdit ipEdit = new IPAddressEdit();
            // Each octet alternative matches 0–255 as a single digit, 10–99, 100–199, 200–249 or
            // 250–255. The anchors make the whole input four such octets.
            var regexPattern = @"^(([0-9]|[1-9][0-9]|1[0-9]{2}|2[0-4][0-9]|25[0-5])\.){3}([0-9]|[1-9][0-9]|1[0-9]{2}|2[0-4][0-9]|25[0-5])$";
            // Octets with a leading zero, such as 002, match no alternative, so only unpadded
            // dotted addresses pass.
            var result = System.Text.RegularExpressions.Regex.Match(ipAddress, regexPattern, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            if (result.Success)
            {
                var ipAddressSplit = ipAddress.Split('.');
                foreach (string ip in ipAddressSplit)
                {
                    ipEdit.IpAddressWithoutDots += ip.PadLeft(3, '0');
                }

                return ipEdit;
            }
            // Covers anything the pattern rejects, including undotted input.
            ipEdit.ErrorMessage = $"Ip Adresi İstenilen Formatta Değil. Örnek Formatlar: 192.168.002.001, 192.168.2.1 ";
            return ipEdit;
        }

        /// <summary>
        /// Ip Adresi Panele Gönderdikten Sonra Gelen Değeri Hazırlar.IpAddressWithoutDots = 192168002001 ise, IpAddressWithDots = 192.168.2.1 hale getirir.
        /// </summary>
        /// <param name="ipAddress"></param>
        /// <returns></returns>
        public static IPAddressEdit PanelIPReceiveDataPrepare(string ipAddress)
        {
            // Input shorter than twelve characters makes Substring throw, and nothing here catches
            // it. Extra characters don't reach the octets but remain in IpAddressWithoutDots.
            IPAddressEdit ipEdit = new IPAddressEdit
            {
                IpAddress1 = ipAddress.Substring(0, 3),
                IpAddress2 = ipAddress.Substring(3, 3),
                IpAddress3 = ipAddress.Substring(6, 3),
                IpAddress4 = ipAddress.Substring(9, 3),
                IpAddressWithoutDots = ipAddress,

            };
            // TrimStart strips every leading zero, so "000" becomes empty and is set back to "0".
            // "002" becomes "2".
            ipEdit.IpAddress1 = ipEdit.IpAddress1.TrimStart('0');
            if (ipEdit.IpAddress1.Length == 0)
            {
                ipEdit.IpAddress1 = "0";
            }
            ipEdit.IpAddress2 = ipEdit.IpAddress2.TrimStart('0');
            if (ipEdit.IpAddress2.Length == 0)
            {
                ipEdit.IpAddress2 = "0";
            }
            ipEdit.IpAddress3 = ipEdit.IpAddress3.TrimStart('0');
            if (ipEdit.IpAddress3.Length == 0)
            {
                ipEdit.IpAddress3 = "0";
            }
            ipEdit.IpAddress4 = ipEdit.IpAddress4.TrimStart('0');
            if (ipEdit.IpAddress4.Length == 0)
            {
                ipEdit.IpAddress4 = "0";
            }
            ipEdit.IpAddressWithDots = $"{ipEdit.IpAddress1}.{ipEdit.IpAddress2}.{ipEdit.IpAddress3}.{ipEdit.IpAddress4}";


            // No success or error message is set on this path.
            return ipEdit;
        }
    }
}
