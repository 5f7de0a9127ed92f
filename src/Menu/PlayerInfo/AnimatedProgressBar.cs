using UnityEngine;

namespace Menu.PlayerInfo
{
	/// <summary>
	/// Scales the bar along x only, in proportion to a value kept in 0..1; SetImmediate writes
	/// values unwrapped, while animated values always wrap into that range.
	/// </summary>
	public class AnimatedProgressBar : NamespacedMonoBehaviour
	{
	    private float val;
	    private float prevVal;
	    private float nextVal;
	    private float targetVal;
	    private bool isWrappingAround;
	    private float animProgress;
	    private bool isBeingAnimated;
	
	    public Transform bar;
	    private Vector3 barInitialScale;
	
	    private bool initialized = false;
	
	    //the higher this is the faster the animation will play
	    private float speed = 1f;
	
	    private void Awake()
	    {
			Init();
	    }
	
	    private void Init ()
	    {
	    	if (!initialized)
	    	{
	    		//if we are being animated  don't disable this
	    		enabled = isBeingAnimated;
		        // Widths are relative to the scale the bar had at first init.
		        barInitialScale = bar.localScale;		
		        initialized = true;
	    	}
	    }
	
		//Sets the progress bar to a value. Does not animate
		public void SetImmediate (float newVal)
		{		
			Init();
			enabled = false;	
			
			val = newVal;
			Refresh();
		}
		
		//Sets the progress to a new value with an animated transition		
		public void SetAnimated (float newVal) 
		{
	        //reset so we can animate again
	        animProgress = 0f;
	
	        //set the target we are animating towards
	        nextVal = newVal;
	
	        //set the start of our animation
	        prevVal = val;
	
	        //enable update to animate, also when Awake has not run yet
	        isBeingAnimated = true;
	        enabled = true;
		}
		
		private void Update()
		{	
	        // animProgress can pass 1 on the last frame; Lerp clamps it, so that frame still lands
	        // on nextVal.
	        if (animProgress < 1f)
	        {
	            //increment the animation progress
	            animProgress += Time.deltaTime * speed;
	
	            //interpolate between the two values we are animating
	            val = Mathf.Repeat(Mathf.Lerp(prevVal, nextVal, animProgress), 1f);
	
	            Refresh();
	        }
	        else
			{
	        	// The frame after the slide finishes only snaps the final value and turns Update
	        	// off.
	        	StopAnimation(false);
	        }
		}
		
		public void StopAnimation(bool forced = false)			
		{
	        // Unless forced, a call while idle does nothing, so a stopped bar is not snapped to an
	        // old target.
	        if ((enabled) || forced)
	        {
	            //force it to be set
	            val = Mathf.Repeat(nextVal, 1f);
	
	            enabled = false;
	
	            Refresh();
	        }
		}
		
		private void Refresh()
		{
	        bar.localScale = new Vector3(barInitialScale.x * val, barInitialScale.y, barInitialScale.z);			
		}			
	}
}
