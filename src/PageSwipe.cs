/*
 * Slides this transform's child pages sideways with TweenPosition and keeps currentPage as the
 * index of the page in view, resizing dot indicators under blips to match. Blips needs one child
 * per page. A swipe pairs a move-out with a move-in. Only moveInPageFromRight and
 * moveOutCurrentPageToRight change currentPage, so the other half of each pair must run first.
 * pagePos is the first page's starting position, where each incoming page lands.
 */
using UnityEngine;

public class PageSwipe : MonoBehaviour {
	
	int currentPage;
	int pageMax;
	int pageMin;
	public float pageSwipeSpeed = 1.0f;
	
	public GameObject blips;
	public GameObject tutorialLabels;
	
	Vector3 pagePos;
	
		
	/// <summary>
	/// Pages move with zero-duration tweens and the speed is restored afterwards.
	/// </summary>
	public void resetPages()
	{
		// Each pass steps back one page because moveOutCurrentPageToRight decrements currentPage,
		// so from page 2 it takes two passes to reach 0.
		while(currentPage != 0) 
		{
			float tempPageSpeed = pageSwipeSpeed;
			pageSwipeSpeed = 0.0f;
			moveInPageFromLeft();
			moveOutCurrentPageToRight();
			pageSwipeSpeed = tempPageSpeed;
		}
	}
	
	void growBlip(GameObject g, int size)
	{
		TweenWidth.Begin(g.GetComponent<UIWidget>(),pageSwipeSpeed,size);
		TweenHeight.Begin(g.GetComponent<UIWidget>(),pageSwipeSpeed,size);
		TweenAlpha.Begin(g, pageSwipeSpeed, 1.0f);
	}
	
	void shrinkBlip(GameObject g, int size)
	{
		TweenWidth.Begin(g.GetComponent<UIWidget>(),pageSwipeSpeed,size);
		TweenHeight.Begin(g.GetComponent<UIWidget>(),pageSwipeSpeed,size);
		TweenAlpha.Begin(g, pageSwipeSpeed, 0.5f);
	}
	
	
	public void moveOutCurrentPageToLeft()
	{
		if(currentPage < pageMax)
		{
			// The target is the current x minus the page width minus a 50 gap, so x 0 with width
			// 640 goes to -690.
			Vector3 dest = new Vector3(transform.GetChild(currentPage).localPosition.x-transform.GetChild(currentPage).GetComponent<UIWidget>().localSize.x - 50.0f,transform.GetChild(currentPage).localPosition.y,transform.GetChild(currentPage).localPosition.z);
			TweenPosition.Begin(transform.GetChild(currentPage).gameObject,pageSwipeSpeed,dest);
		}
	}
	
	public void moveInPageFromRight()
	{
		if(currentPage < pageMax)
		{
			TweenPosition.Begin(transform.GetChild(currentPage+1).gameObject,pageSwipeSpeed,pagePos);
			// The incoming dot grows to 15 at full alpha, and the outgoing dot shrinks to 10 at
			// half alpha.
			growBlip(blips.transform.GetChild(currentPage+1).gameObject,15);
			shrinkBlip(blips.transform.GetChild(currentPage).gameObject,10);
			currentPage ++;
		}		
	}
	
	public void moveInPageFromLeft()
	{
		// Runs only when a previous page exists and leaves currentPage unchanged.
		if(currentPage-1 >= pageMin)
		{
			TweenPosition.Begin(transform.GetChild(currentPage-1).gameObject,pageSwipeSpeed,pagePos);
			growBlip(blips.transform.GetChild(currentPage-1).gameObject,15);
			shrinkBlip(blips.transform.GetChild(currentPage).gameObject,10);
		}		
	}
	
	public void moveOutCurrentPageToRight()
	{
		if(currentPage -1 >= pageMin)
		{
			Vector3 dest = new Vector3(transform.GetChild(currentPage).localPosition.x+transform.GetChild(currentPage).GetComponent<UIWidget>().localSize.x + 50.0f,transform.GetChild(currentPage).localPosition.y,transform.GetChild(currentPage).localPosition.z);
			TweenPosition.Begin(transform.GetChild(currentPage).gameObject,pageSwipeSpeed,dest);
			currentPage --;
		}
	}
	
	// Use this for initialization
	void Start () {
		
		// The last child index, so four pages give a pageMax of 3.
		pageMax = transform.childCount - 1;
		pageMin = 0;
		
		pagePos = transform.GetChild(0).localPosition;
		
		currentPage = 0;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
