/*
 * Shows one menu entry: SetUI copies the item prefab's Name and the item's Icon into the slot's
 * Text and Image.
 */
using UnityEngine;
using UnityEngine.UI;
public class UISelectionMenuSlot : MonoBehaviour
{
    public Text Title;
    public Image Icon;
    public Button Handle;

    public void SetUI(UISelectionMenuItem item)
    {
        Title.text = item.Prefab.Name;
        Icon.sprite = item.Icon;
    }
}
