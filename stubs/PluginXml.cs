// Stand-in for the host's settings store (its plug-in library is not here). The settings XML:
// <Plugin IsSearch="true" BgImage="file.png">, then <State Key="..." Value="..."/> for each value
// and <Mask Name="..." Width="..." Height="...">cells in base64</Mask> for each mask.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Xml.Linq;

namespace PluginInterface
{
    /// <summary>
    /// A mask as plain data: Width x Height cells, row by row, nonzero where a cell is masked.
    /// </summary>
    public struct MaskStruct
    {
        public int Width;
        public int Height;
        public byte[] Cells;
    }

    public class PluginXml
    {
        private readonly XElement root;

        public PluginXml(string sInit)
        {
            root = (sInit.Length == 0) ? new XElement("Plugin") : XElement.Parse(sInit);
        }

        public bool IsSearch
        {
            get { return (bool?)root.Attribute("IsSearch") ?? false; }
        }

        public Image GetBgImage()
        {
            string file = (string)root.Attribute("BgImage");
            return (file == null) ? null : Image.FromFile(file);
        }

        public string GetStateDefault(string key, string defaultValue)
        {
            XElement state = Stored("State", "Key", key).FirstOrDefault();
            return (state == null) ? defaultValue : (string)state.Attribute("Value");
        }

        public void SetState(string key, string value)
        {
            Stored("State", "Key", key).Remove();
            root.Add(new XElement("State", new XAttribute("Key", key), new XAttribute("Value", value)));
        }

        public void ClearState()
        {
            root.Elements().Remove();
        }

        public string GetState()
        {
            return root.ToString();
        }

        public void GetRuleMask(out MaskStruct mask)
        {
            XElement stored = Stored("Mask", "Name", "Rule").FirstOrDefault();
            mask = new MaskStruct { Cells = new byte[0] };
            if (stored != null)
            {
                mask.Width = (int)stored.Attribute("Width");
                mask.Height = (int)stored.Attribute("Height");
                mask.Cells = Convert.FromBase64String(stored.Value);
            }
        }

        public void SetMask(string name, ref MaskStruct mask)
        {
            Stored("Mask", "Name", name).Remove();
            root.Add(new XElement("Mask", new XAttribute("Name", name), new XAttribute("Width", mask.Width),
                new XAttribute("Height", mask.Height), Convert.ToBase64String(mask.Cells)));
        }

        private IEnumerable<XElement> Stored(string element, string attribute, string value)
        {
            return root.Elements(element).Where(e => (string)e.Attribute(attribute) == value);
        }
    }
}
