// Stand-in for Unity's UnityEngine.TextAsset (not the engine): the text of a file read as a resource.
namespace UnityEngine
{
    public class TextAsset : Object
    {
        public TextAsset(string text)
        {
            this.text = text;
        }

        public string text { get; }
    }
}
