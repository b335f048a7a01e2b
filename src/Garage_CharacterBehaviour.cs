/*
 * Ties a garage scroll-list item to its 2D character: each frame it measures the horizontal
 * position of the item's center in the scroll rect's local space and passes a scaled distance to
 * the character's image update. Assigning StyleID initializes the character with that style and
 * records it as the click index.
 */
using UnityEngine;
using UnityEngine.UI;

public class Garage_CharacterBehaviour : MonoBehaviour
{
	public GameObject bike;
	private LayoutElement layoutElement;

	public int bikeRiderID;
	public string bikeRecordName;
	public string loadedPrefabName;

    public RectTransform scrollRectTransform;
    public ScrollRect scrollRect;
    public Garage_Character2D garage_Character2D;
    
	public UIClickIndexDelegate clickIndexDelegate;

	private int styleID;
	public int StyleID
	{
		set
		{
			// Stored before Actualize runs, because Actualize reads this field for the click
			// index.
			styleID = value;
			Actualize(value);
		}
	}
	private void Actualize(int styleId)
	{
        garage_Character2D.Init(styleId);
        clickIndexDelegate.index = styleID;
	}

	public void SetLayout(float width, float height)
	{
		layoutElement.minHeight = height;
	}

	void Awake()
	{
		layoutElement = transform.GetComponent<LayoutElement>();
        clickIndexDelegate = transform.GetComponent<UIClickIndexDelegate>();
	}

    public float distanceToCenterX;
    public Vector3 itemCenterPositionInScroll;
    private void Update()
    {
        // The distance is |local x| / 1000: an item at x = -500 gives 50 here and 0.5 below.
        distanceToCenterX = Mathf.Abs(CenterOnItem( transform.GetComponent<RectTransform>()) / 10);
        var distance = distanceToCenterX / 100;
        garage_Character2D.UpdateImage(distance);
    }

    //返回结果为目标与中心的差值
    public float CenterOnItem(RectTransform target)
	{
		itemCenterPositionInScroll = GetWorldPointInWidget(scrollRectTransform , GetWidgetWorldPoint(target));
		return itemCenterPositionInScroll.x;
	}

	private Vector3 GetWidgetWorldPoint(RectTransform target)
	{
		//pivot position + item size has to be included
		var pivotOffset = new Vector3((0.5f - target.pivot.x) * target.rect.size.x, (0.5f - target.pivot.y) * target.rect.size.y, 0f);
		var localPosition = target.localPosition + pivotOffset;
		return target.parent.TransformPoint(localPosition);
	}

	private Vector3 GetWorldPointInWidget(RectTransform target, Vector3 worldPoint)
	{
		return target.InverseTransformPoint(worldPoint);
	}
}
