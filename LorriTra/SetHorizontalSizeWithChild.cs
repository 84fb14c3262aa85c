/*
 * On Awake, copies the height component of the first child's sizeDelta onto this RectTransform and
 * keeps its own width; nothing changes without children or when the first child has no
 * RectTransform.
 */
using UnityEngine;


[RequireComponent(typeof(RectTransform))]
public class SetHorizontalSizeWithChild : MonoBehaviour
{
	private void Awake()
	{
		if(transform.childCount > 0)
		{
			if(transform.GetChild(0).GetComponent<RectTransform>() != null)
			{
				if(GetComponent<RectTransform>().sizeDelta.y != transform.GetChild(0).GetComponent<RectTransform>().sizeDelta.y)
				{
					GetComponent<RectTransform>().sizeDelta = new Vector2(GetComponent<RectTransform>().sizeDelta.x,transform.GetChild(0).GetComponent<RectTransform>().sizeDelta.y);
				}
			}
		}
	}
}
