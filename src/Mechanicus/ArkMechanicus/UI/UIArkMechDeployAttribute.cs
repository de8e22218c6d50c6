/*
 * Shows one name and value row for a stat. Either overload fills the two Text fields, and with
 * PERCENT it appends a percent sign, so "12" becomes "12%". The RectTransform is cached in Awake
 * so whoever spawns the row can reparent it right after instantiating it.
 */
using Mechanicus.Dungeon.Data.Attributes;
using UnityEngine;
using UnityEngine.UI;

namespace Mechanicus.ArkMechanicus.UI
{
    [RequireComponent(typeof(RectTransform))]
    public class UIArkMechDeployAttribute : MonoBehaviour
    {
        public new Text name;
        public Text value;

        public RectTransform rectTransform { get; private set; }
        public enum TYPE
        {
            NONE,
            PERCENT
        }

        private void Awake()
        {
            this.rectTransform = GetComponent<RectTransform>();
        }

        public void SetAttribute(Mechanicus.Dungeon.Data.Attributes.Attribute attribute, UIArkMechDeployAttribute.TYPE type = UIArkMechDeployAttribute.TYPE.NONE)
        {
            this.name.text = attribute.ToString();
            // The value is read with a null argument and printed with its default ToString. The
            // name comes from the attribute's own ToString and is not upper-cased, unlike the
            // string overload.
            this.value.text = attribute.GetValue(null).ToString();

            if (type == UIArkMechDeployAttribute.TYPE.PERCENT)
            {
                value.text = value.text + "%";
            }
        }
        public void SetAttribute(string pname, string pvalue, UIArkMechDeployAttribute.TYPE type = UIArkMechDeployAttribute.TYPE.NONE)
        {
            if (type == UIArkMechDeployAttribute.TYPE.PERCENT)
            {
                pvalue = pvalue + "%";
            }

            this.name.text = pname.ToUpper();
            this.value.text = pvalue;
        }
    }
}
