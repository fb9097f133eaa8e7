/*
 * Detects horizontal swipes by comparing press and release points from the mouse, the first touch,
 * or both. It turns each swipe into a page move on the PageSwipe of pageSwipeObject and plays a
 * swipe sound when soundBox is set. The Mouse and Touch flags turn each input source on
 * separately.
 */
using UnityEngine;

public class SwipeDirections : MonoBehaviour {
	
	public soundInventory soundBox;
	public GameObject pageSwipeObject;
	public float swipeThreshhold;
	
	public bool Mouse;
	public bool Touch;
	
	Vector2 firstPressPos;
    Vector2 secondPressPos;
    Vector2 currentSwipe;
	
	public GameObject sceneTracker;

	// Use this for initialization
	void Start () {
	
	}
	
	public void onSwipeLeft()
	{
		// The order matters: moveOutCurrentPageToLeft must read currentPage before
		// moveInPageFromRight increments it.
		pageSwipeObject.GetComponent<PageSwipe>().moveOutCurrentPageToLeft();
		pageSwipeObject.GetComponent<PageSwipe>().moveInPageFromRight();
		if(soundBox != null)
		{
			soundBox.playSwipeSound();
		}
	}
	
	public void onSwipeRight()
	{
		// moveInPageFromLeft must read currentPage-1 before moveOutCurrentPageToRight decrements
		// currentPage.
		pageSwipeObject.GetComponent<PageSwipe>().moveInPageFromLeft();
		pageSwipeObject.GetComponent<PageSwipe>().moveOutCurrentPageToRight();
		if(soundBox != null)
		{
			soundBox.playSwipeSound();
		}
	}
	
	// Update is called once per frame
	void Update () {
		
		if(Mouse)
		{
			if (Input.GetMouseButtonDown(0)){
			  //save began touch 2d point
			  firstPressPos = new Vector2(Input.mousePosition.x,Input.mousePosition.y);
			}
			if (Input.GetMouseButtonUp(0)){
			  //save ended touch 2d point
			  secondPressPos = new Vector2(Input.mousePosition.x,Input.mousePosition.y);
			  //create vector from the two points
			  currentSwipe = new Vector2(secondPressPos.x - firstPressPos.x, secondPressPos.y - firstPressPos.y);
				
				// A release at the exact press point counts as a tap and is ignored.
				if(secondPressPos != firstPressPos)
				{
					
					 // A swipe counts only if it is mostly horizontal and longer than
					 // swipeThreshhold. With a threshold of 50, a delta of (-120, 30) swipes left,
					 // and (40, 10) is ignored.
					 if(	(Mathf.Abs(currentSwipe.x) > Mathf.Abs(currentSwipe.y)) && Mathf.Abs(currentSwipe.x) > swipeThreshhold)
					{
						if(currentSwipe.x < 0)
						{
							onSwipeLeft();
						}
						else
						{
							onSwipeRight();
						}
					}
				}
			}
		}
			
			if(Touch && Input.touchCount > 0)
			{		
				// Only the first touch is tracked, and firstPressPos keeps its value from that
				// touch's Began phase until the Ended phase.
				Touch touch = Input.GetTouch(0);
        		if (touch.phase == TouchPhase.Began)
        		{
            		//save began touch 2d point
            		firstPressPos = new Vector2(touch.position.x,touch.position.y);
        		}		
				
		        if (touch.phase == TouchPhase.Ended)
		        {
		            //save ended touch 2d point
		            secondPressPos = new Vector2(touch.position.x,touch.position.y);
		            //create vector from the two points
		            currentSwipe = new Vector2(secondPressPos.x - firstPressPos.x, secondPressPos.y - firstPressPos.y);
						
					if(secondPressPos != firstPressPos)
					{
						
						 // Uses the same horizontal and threshold test as the mouse path, so both
						 // inputs trigger swipes alike.
						 if(	(Mathf.Abs(currentSwipe.x) > Mathf.Abs(currentSwipe.y)) && Mathf.Abs(currentSwipe.x) > swipeThreshhold)
						{
							if(currentSwipe.x < 0)
							{
								onSwipeLeft();
								Debug.Log(currentSwipe.x);
							}
							else
							{
								onSwipeRight();
								Debug.Log(currentSwipe.x);
							}
						}
					}
				}
		    } 		
	}
}
