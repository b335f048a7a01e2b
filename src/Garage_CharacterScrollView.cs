/*
 * Builds a horizontal list of character toggles under the scroll view's Content, one per bike in
 * BikeLineupManager, and slides the content with a DOTween tween so that a chosen item is centred.
 * Init must run before any centring call. It does Awake's component lookups once, then SetUp
 * clears Content, instantiates the item prefabs and routes each item's click through PressedItem
 * to panelDelegate. Each time the view is enabled, LateUpdate jumps instantly to _selectedIndex.
 * When ScrollViewController reports that scrolling has started, any running tween is killed so the
 * user's drag takes over.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;
using DG.Tweening;

public class Garage_CharacterScrollView : MonoBehaviour 
{
	public delegate void CharacterDelegate (int index);
	private Transform _container;							// Content Container Transform
	private RectTransform _contentRectTransform;
	private RectTransform _scrollRectTransform;
	
	private RectTransform _maskRectTransform;

	private ScrollRect _scrollRect;
	private List<Toggle> _characterToogles;
	private List<Garage_CharacterBehaviour> _characterBehaviours;
	private Toggle _activeStyleToggle;
	public CharacterDelegate panelDelegate;
	private ScrollViewController _scrollViewController;
	private int _frameDelay = 0;
	/// <summary>
	/// -1 means nothing is selected yet, and LateUpdate then skips the recentre.
	/// </summary>
	public int _selectedIndex = -1;
	private bool _update = true;
	/// <summary>
	/// Starts at -5, which matches no real index, so the first snap always calls ChangeOnce.
	/// </summary>
	private int _lastSelectedIndex = -5;

	private bool _isScrolling;
	private Tweener _tweener;
	/// <summary>
	/// Half the scroll view width, used as the horizontal centre offset when SnapTo computes its
	/// target.
	/// </summary>
	private float _halfScrollRectX;

	private bool _awakeDone, _setUpDone, _initialized;

	void Start()
	{
		GameObject.Find("BikePanel").GetComponent<StylePanelBehaviour2>().CenterOnActiveToggle();
	}

	void OnEnable()
	{

		// Arms a one-shot recentre; with _frameDelay at zero it happens on the first LateUpdate
		// after enabling.
		_update = true;
		_frameDelay = 0;
	}

	void OnDisable()
	{
		// Stops a running snap so it doesn't keep moving the content while the view is disabled.
		if (_tweener != null)
		{
			_tweener.Kill();
			_tweener = null;
		}
	}

	void Update()
	{
		

	}

	void LateUpdate ()
	{
		// Runs once after the delay has counted down, and clears _update so it doesn't repeat
		// every frame.
		if (_update && _frameDelay <= 0)
		{
			_update = false;
			if ( _selectedIndex != -1)
			{
				CenterOnSelectedItemSmooth(_selectedIndex,0.0f);
			}
		}

		if (_update && _frameDelay > 0)
		{
			_frameDelay--;
		}
	}

	void Awake()
	{
		// The guard lets Init call Awake again without repeating the lookups.
		if (!_awakeDone)
		{
			_container = transform.Find("Content");	
			_scrollRect = GetComponent<ScrollRect>();
			_scrollRectTransform = _scrollRect.transform as RectTransform;
			_maskRectTransform = GetComponent<Mask>().rectTransform;
			_contentRectTransform = _scrollRect.content;
			_scrollViewController = GetComponent<ScrollViewController>();
			_halfScrollRectX = _scrollRectTransform.sizeDelta.x * 0.5f;
			_awakeDone = true;
		}
	}

	void SetUp()
	{
		if (!_setUpDone)
		{
			if(_container != null)
			{
				if (_scrollViewController != null)
				{
					// Clearing before adding keeps a single SetIsScrolling subscription however
					// often this runs.
					_scrollViewController.scrollDelegate = null;
					_scrollViewController.scrollDelegate += SetIsScrolling;
				}

				_characterToogles = new List<Toggle>();
				_characterBehaviours = new List<Garage_CharacterBehaviour>();
				// Destroy takes effect at the end of the frame, so the old children still sit in
				// Content while the new ones are added.
				foreach( Transform child in _container ){
					GameObject.Destroy(child.gameObject);
				}
				
				Garage_CharacterBehaviour characterBehaviour;
				Toggle tog;
				GameObject characterItemGO;
				GameObject characterItemPrefab = Resources.Load("Prefabs/UI/Garage_Character") as GameObject;
				ToggleGroup toggleGroup = _container.GetComponent<ToggleGroup>();
				for (int i = 0; i < BikeLineupManager.LengthOfBikes(); ++i)
				{
					characterItemGO = GameObject.Instantiate(characterItemPrefab);
					characterItemGO.name = "Garage_Character" + i;
					characterItemGO.layer = LayerMask.NameToLayer("UI");
					characterItemGO.transform.SetParent(_container);
					characterItemGO.transform.localScale = Vector3.one;
					RectTransform characterRectTransform = characterItemGO.GetComponent<RectTransform>();
					characterRectTransform.localPosition = new Vector3(0.0f,0.0f,0.0f);
					
					characterBehaviour = characterItemGO.GetComponent<Garage_CharacterBehaviour>();
					characterBehaviour.scrollRectTransform = _scrollRectTransform;
					characterBehaviour.scrollRect = _scrollRect;
					characterBehaviour.StyleID = i;
					characterBehaviour.SetLayout( 0.0f, _scrollRectTransform.rect.height );
					// Clicks on an item come back through PressedItem with that item's index.
					characterBehaviour.clickIndexDelegate.indexDelegate = PressedItem;
					_characterBehaviours.Add(characterBehaviour);

					tog = characterItemGO.GetComponent<Toggle>();
					// Every toggle starts off; SetToggleByIndex later turns exactly one on.
					tog.isOn = false;
					tog.group = toggleGroup;
					_characterToogles.Add(tog);
				}
			}
			// Marked done even when Content was not found, so later calls do nothing.
			_setUpDone = true;
		}
	}

	public void Init()
	{
		if (!_initialized)
		{
			Awake();
			SetUp();
			_initialized = true;
		}
	}

	private void SetIsScrolling(bool isScrolling)
	{
		// Only the start of a scroll matters here; a stop leaves any tween untouched.
		if (isScrolling)
		{
			if (_tweener != null && _tweener.IsPlaying())
			{
				_tweener.Kill();
			}
		}
	}

	private void PressedItem(int index)
	{
		if (panelDelegate != null)
		{
			panelDelegate(index);
		}
		else
		{
			Utils.Log("Character Delegate is null",Utils.LogType.DEBUG);
		}
	}

	public void CenterOnSelectedItemSmooth(int index, float duration = 0.5f)
	{
		// Remembering the index lets the next enable recentre on it.
		_selectedIndex = index;
		SetToggleByIndex(index);
		_isScrolling = false;
		
		SnapTo(_characterBehaviours[index].gameObject.GetComponent<RectTransform>(), duration,index);
	}

	private void SnapTo(RectTransform target, float duration,int myindex)
	{
		float startX = _contentRectTransform.anchoredPosition.x;
		// In scroll-rect local space, the content is shifted so the target lands half the view
		// width from the origin. For example, with a half width of 400, content at 0 and target at
		// 1000, targetX is 400 + 0 - 1000 = -600.
		float targetX = Vector2.right.x * _halfScrollRectX + _scrollRect.transform.InverseTransformPoint(_contentRectTransform.position).x - _scrollRect.transform.InverseTransformPoint(target.position).x;	
		
		// Killing the old tween keeps two tweens from writing anchoredPosition at once.
		if (_tweener != null && _tweener.IsPlaying())
		{
			_tweener.Kill();
		}

		_tweener = DOTween.To( SetCurrentValue, startX, targetX, duration );

		// ChangeOnce fires only when the selection changes, not on repeated snaps to the same
		// item.
		if (_lastSelectedIndex != myindex)
		{
			var garageChar = _characterBehaviours[myindex].transform.GetChild (0).GetComponent<Garage_Character2D> ();
			garageChar.ChangeOnce ();
			_lastSelectedIndex = myindex;
		}
	}

	private void SetCurrentValue(float x)
	{
		// Only x is animated; y is forced to 0 on every step.
		_contentRectTransform.anchoredPosition = Vector2.right * x;
	}

	private bool SetToggleByIndex( int index)
	{
		bool ret = false;
		// If the index is out of range or the object is inactive, the toggles are left alone and
		// the method returns false.
		if(gameObject.activeSelf && index < _characterToogles.Count )
		{
			if(_activeStyleToggle != null)
			{
				_activeStyleToggle.isOn = false;
			}
			_activeStyleToggle = _characterToogles[index];
			_activeStyleToggle.isOn = true;
			ret = true;
		}
		return ret;
	}

}
