/*
 * Keeps a sprite source for a UI Image as a path, a name and a type code. Awake loads it once when
 * both a path and an Image are set, and SetSprite reloads only when the path or the name changes.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Common
{
    public class ExImage : MonoBehaviour
    {
        public string imagePath;
        public string spriteName;
        public Image  image;
        public int    imageType = 0;

        void Awake()
        {
            if (!string.IsNullOrEmpty(imagePath) && image != null)
            {
                LoadSprite();
            }
        }

        void LoadSprite()
        {
            switch (imageType)
            {
            }
        }

        public void SetSprite(string imagePath, string spriteName)
        {
            if (this.imagePath!=imagePath || this.spriteName != spriteName)
            {
                this.imagePath  = imagePath;
                this.spriteName = spriteName;
                LoadSprite();
            }
        }
    }
}
