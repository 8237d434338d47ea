/*
 * On start, spawns NumberOfNPC yellow "@" labels at size 96. SpawnType 0 uses TextMeshPro; any
 * other value uses the legacy TextMesh with TheFont.
 */
using UnityEngine;

namespace TMPro.Examples
{
    public class Benchmark03 : MonoBehaviour 
    {
        
        public int SpawnType;
        public int NumberOfNPC = 12;
        public Font TheFont;


        private void Awake()
        {
            
        }


        // Use this for initialization
        void Start() 
        {
            // Every label is placed at (0,0,0), so with the default of 12 they all overlap.
            for (int i = 0; i < NumberOfNPC; i++)
            {
                if (SpawnType == 0)
                {
                    GameObject go = new GameObject();
                    go.transform.position = new Vector3(0,0,0);

                    TextMeshPro text = go.AddComponent<TextMeshPro>();
                    text.fontSize = 96;
                    text.text = "@";
                    text.color = new Color32(255, 255, 0, 255);
                }
                else
                {
                    GameObject go = new GameObject();
                    go.transform.position = new Vector3(0, 0, 0);

                    TextMesh text = go.AddComponent<TextMesh>();
                    // The renderer gets the font's own material so TextMesh glyphs draw from that
                    // font's texture. TheFont must be set for any SpawnType other than 0.
                    text.GetComponent<Renderer>().sharedMaterial = TheFont.material;
                    text.font = TheFont;

                    text.anchor = TextAnchor.MiddleCenter;
                    text.fontSize = 96;
                    text.color = new Color32(255, 255, 0, 255);

                    text.text = "@";
                }
            }
        }
    }
}
