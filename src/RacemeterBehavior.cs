using UnityEngine;
using UnityEngine.UI;

public class RacemeterBehavior : MonoBehaviour
{

	public LayoutElement barPlayer;
	public LayoutElement barAi;
	public RectTransform imageFinish;
	public float backwardsSlidingCoefficient;

	private Vector3 start;
	private Transform player;
	private Transform ai;
	private float totalDistance;
	private Vector3 lastPlayerPos;
	private Vector3 lastAiPos;
	private float contentWidth;

	// Use this for initialization
	void Start()
	{
		this.start = GameObject.FindWithTag("StartZone").transform.position;
		var finish = GameObject.FindWithTag("Finish").transform.position;
		// Progress is measured along x only.
		this.totalDistance = finish.x - start.x;

		this.player = GameObject.FindWithTag("Player").GetComponent<Transform>();
		this.ai = GameObject.FindWithTag("AI").GetComponent<Transform>();
		this.lastPlayerPos = this.player.position;
		this.lastAiPos = this.ai.position;
	}

	Vector3 updateBar(LayoutElement bar, Transform bike, Vector3 lastPos)
	{
		var bikePos = bike.position;
		// Moves under 0.1 units on both axes skip the resize and keep the old reference point, so
		// slow moves add up until they cross it.
		if (Mathf.Abs(lastPos.x - bikePos.x) < 0.1f && Mathf.Abs(lastPos.y - bikePos.y) < 0.1f)
		{
			return lastPos;
		}

		// working out some new size for the bar
		var newProgress = (bikePos.x - this.start.x) / this.totalDistance;
		var oldWidth = bar.preferredWidth;
		var newProgressWidth = this.contentWidth * newProgress;
		// A bike moving back never shrinks the bar; it grows by the distance moved over
		// backwardsSlidingCoefficient. With width 400, distance 100, a 2-unit step back and
		// coefficient 4, that is 2/100*400/4 = 2 px.
		if (newProgressWidth < oldWidth)
		{
			var progressDiff = Mathf.Abs(lastPos.x - bikePos.x) / this.totalDistance;
			var backwardsSlidingBonus = (progressDiff * this.contentWidth) / this.backwardsSlidingCoefficient;
			newProgressWidth = oldWidth + backwardsSlidingBonus;
		}

		// setting up the new bar
		bar.preferredWidth = Mathf.Min(newProgressWidth, this.contentWidth);

		return bikePos;
	}

	// Update is called once per frame
	void Update()
	{
		// The rect can be empty before layout runs, so the width is measured again each frame
		// until it reaches 1.
		if (this.contentWidth < 1)
		{
			var boundaries = GetComponent<RectTransform>().rect;
			this.contentWidth = (boundaries.max - boundaries.min).x - this.imageFinish.rect.width / 2;
			if (this.contentWidth < 1)
			{
				return;
			}
		}

		this.lastPlayerPos = this.updateBar(this.barPlayer, this.player, this.lastPlayerPos);
		this.lastAiPos = this.updateBar(this.barAi, this.ai, this.lastAiPos);
	}
}
