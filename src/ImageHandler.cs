/*
 * Shows a texture in a UI Image as a full-size sprite. It remembers whether the image started
 * active, so the image can stay hidden while empty and come back when a texture is set.
 */
using UnityEngine;
using UnityEngine.UI;

/**
 * Draws a texture in a ui image.
**/
public class ImageHandler : MonoBehaviour
{
	public Image image;
	public bool hideWhenEmpty;

	bool wasActive;

	void Start()
	{
		wasActive = image.gameObject.activeInHierarchy;
		image.gameObject.SetActive(!hideWhenEmpty && wasActive);
	}

	public void SetImage(Texture2D texture)
	{
		image.sprite = Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), Vector2.zero);
		image.gameObject.SetActive(wasActive);
	}

	public Texture2D GetImage()
	{
		return image.sprite.texture;
	}

	public void Clear()
	{
		image.sprite = null;
		if (hideWhenEmpty)
		{
			image.gameObject.SetActive(false);
		}
	}
}
