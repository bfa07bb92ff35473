/*
 * Machine and network facts that several windows call, and the multiple-choice bank
 * (Xml\ChooseQuestion.xml beside the program, a serialised List<ChooseQuestion>) with the 20
 * questions dealt from it for an exam into PublicCls.chooseList, their correct letters in
 * PublicCls.SubAnswess[1..20].
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Xml.Serialization;
using GalneRa.Model;

namespace GalneRa
{
    internal static class FunctionCollection
    {
        /// <summary>The MAC address of the first network card that has one, as hex digits.</summary>
        public static string getMACAddress()
        {
            NetworkInterface card = NetworkInterface.GetAllNetworkInterfaces()
                .FirstOrDefault(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback && n.GetPhysicalAddress().GetAddressBytes().Length > 0);
            return card == null ? "" : card.GetPhysicalAddress().ToString();
        }

        /// <summary>Whether any network connection is up.</summary>
        public static bool TestNetCondition()
        {
            return NetworkInterface.GetIsNetworkAvailable();
        }

        internal static List<ChooseQuestion> readChooseBank()
        {
            using (FileStream stream = File.OpenRead(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Xml", "ChooseQuestion.xml")))
                return (List<ChooseQuestion>)new XmlSerializer(typeof(List<ChooseQuestion>)).Deserialize(stream);
        }

        internal static void readChooseQuesFromFile()
        {
            Random random = new Random(Guid.NewGuid().GetHashCode());
            PublicCls.chooseList = readChooseBank().OrderBy(q => random.Next()).Take(20).Cast<object>().ToArray();
            for (int n = 1; n <= 20; n++)
                PublicCls.SubAnswess[n] = ((ChooseQuestion)PublicCls.chooseList[n - 1]).Correct_option.ToString();
        }
    }
}
