/*
 * Runs a three-dice shaking round as a state machine that Update polls every frame, with GameState
 * as the switch. Start builds the 216 ordered triples of faces 1 to 6 and shuffles a permutation
 * of their indexes. State 1 draws the next triple, sets its sprites and result text, and starts a
 * vertical jitter of PanelKatip. The jitter ends in state 3 with the open button shown. State 4
 * hides Katip, pushes the triple into a six-row history through AddToRecord, and only then shows
 * the result text saved at draw time. This class never assigns states 1 or 4 itself; they arrive
 * through the public GameState field, and states 3 and 5 have no case, so nothing happens until
 * the field changes again.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

public class GameManager : MonoBehaviour
{
	/// <summary>
	/// Awake sets this to the live instance, and other scripts reach this manager through it; if
	/// more than one instance exists, the last one to run Awake wins.
	/// </summary>
	public static GameManager reference;
	public GameObject PanelKatip;
	public GameObject Katip;
	public GameObject ButtonShake;
	public GameObject ButtonOpen;
	public UILabel LabelDetail1;
	public UILabel LabelDetail2;
	public UISprite Toa1;
	public UISprite Toa2;
	public UISprite Toa3;
	/// <summary>
	/// Read at face values 1 to 6 for the per-die words and at 7, 8 and 9 for the high, low and
	/// eleven outcomes, so it needs at least ten entries or Database_GetTemplate throws.
	/// </summary>
	public string[] ThaiWord;
	/// <summary>
	/// Rest position of PanelKatip, read again on every idle frame in state 0; each shake offset is
	/// taken from it and the panel is restored to it at the end, so the panel never drifts.
	/// </summary>
	private Vector3 OriginalPos;
	/// <summary>
	/// 0 idle, 1 begin round, 2 shaking, 3 waiting to open, 4 reveal, 5 result shown.
	/// </summary>
	public int GameState;
	/// <summary>
	/// Time.time of the last shake step; state 2 compares against it to keep steps at least 0.025 s
	/// apart.
	/// </summary>
	private float GameTimer;
	/// <summary>
	/// Counts shake steps in state 2; reaching 30 ends the shake.
	/// </summary>
	private int GameCount;
	/// <summary>
	/// After Database_RandomTemplate runs, this refers to a shuffled permutation of 0 to 215, and
	/// each value is an index into ToaTemplate.
	/// </summary>
	private int[] DataRandom;
	/// <summary>
	/// Next read position in DataRandom; Database_RandomTemplate and Database_GetTemplate keep it
	/// between 50 and 200.
	/// </summary>
	private int DataIndex;
	/// <summary>
	/// Outcome word and per-die words, computed at draw time in state 1 but shown only in state 4,
	/// so the result stays hidden during the shake.
	/// </summary>
	private string resultmessage1;
	private string resultmessage2;
	
	public UISprite record11;
	public UISprite record12;
	public UISprite record13;
	public UILabel recordlb1;
	
	public UISprite record21;
	public UISprite record22;
	public UISprite record23;
	public UILabel recordlb2;

	public UISprite record31;
	public UISprite record32;
	public UISprite record33;
	public UILabel recordlb3;

	public UISprite record41;
	public UISprite record42;
	public UISprite record43;
	public UILabel recordlb4;
	
	public UISprite record51;
	public UISprite record52;
	public UISprite record53;
	public UILabel recordlb5;
	
	public UISprite record61;
	public UISprite record62;
	public UISprite record63;
	public UILabel recordlb6;
	
	/// <summary>
	/// Faces of the current draw and its outcome code "L", "11" or "H", kept until state 4 passes
	/// them to AddToRecord.
	/// </summary>
	private int toa1value;
	private int toa2value;
	private int toa3value;
	private string toasvalue;
	
	
	/// <summary>
	/// Holds all 216 ordered triples; a triple (a,b,c) sits at index (a-1)*36+(b-1)*6+(c-1), e.g.
	/// (2,3,4) at 36+12+3 = 51.
	/// </summary>
	private List<LukToa> ToaTemplate;
	private List<LukToa> ToaTemplate11;
	private List<LukToa> ToaTemplate1122;
	private List<LukToa> ToaTemplate1213;
	
	
	void Awake()
	{
		reference = this;
		// Keeps the device screen from dimming or sleeping while the game waits for input.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}
	
	void Start()
	{
		// Database_RandomTemplate replaces this array with its shuffled one; ToaTemplate is built
		// before the first draw because Unity runs Start before the first Update.
		DataRandom = new int[216];
		DataIndex=0;
		
		Database_InitToaTemplate();
		Database_RandomTemplate();
	}
	
	void Update()
	{
		switch(GameState)
		{
		// Idle: keeps reading the panel position so that a later shake starts from wherever the
		// panel currently rests.
		case 0:
			GameCount=0;
			// SAVE INITIAL POSISION TO CHANGE IN UPDATE
			OriginalPos = PanelKatip.transform.position;
			GameTimer = Time.time;
			break;
		
		// Moves straight to state 2 so this setup runs once per round; the triple is drawn here,
		// before any shaking is visible.
		case 1:
			GameState = 2;
			GameCount=0;
			GameAds.reference.Init();
			GameAds.reference.Show ();
			Database_GetTemplate();
			NGUITools.SetActive(Katip.gameObject,true);
			LabelDetail1.text=string.Empty;
			LabelDetail2.text=string.Empty;
			GameTimer = Time.time;
			break;
		
		case 2:
			// change current position every 1/40 sec
			if(Time.time-GameTimer>0.025f)
			{
				GameTimer = Time.time;
				// Only y moves, by up to 0.04 units either way from the rest position, and offsets
				// never add up because each one starts from OriginalPos.
				float randompos = UnityEngine.Random.Range(-0.04f,0.04f);
				PanelKatip.transform.position = new Vector3(OriginalPos.x,OriginalPos.y+randompos,OriginalPos.z);
				GameCount++;
				
				if(GameCount==30)
				{
					// Snaps the panel back to its rest position so the dice sit still while the
					// player waits to open them.
					PanelKatip.transform.position = new Vector3(OriginalPos.x,OriginalPos.y,OriginalPos.z);
					NGUITools.SetActive(this.ButtonShake.gameObject,false);
					NGUITools.SetActive(this.ButtonOpen.gameObject,true);
					GameCount=0;
					GameState=3;
				}
			}
			break;
		
		
		// Reveal runs once and then moves to 5; the shake button comes back so that a new round
		// can start.
		case 4:
			NGUITools.SetActive(Katip.gameObject,false);
			NGUITools.SetActive(this.ButtonShake.gameObject,true);
			NGUITools.SetActive(this.ButtonOpen.gameObject,false);
			
			AddToRecord(toa1value,toa2value,toa3value,toasvalue);
			
			LabelDetail1.text = resultmessage1;
			LabelDetail2.text = resultmessage2;
			
			GameState=5;
			break;
		 
		}
		
		
		// Checked every frame in every state; on Android the back button is reported as Escape.
		if (Input.GetKeyUp(KeyCode.Escape))
			Application.Quit();
	}
	
	
	/// <summary>
	/// Fills the list in lexicographic order with the first die outermost, so each of the 216
	/// outcomes appears exactly once and all are equally likely when picked through a permutation.
	/// </summary>
	void Database_InitToaTemplate()
	{
		ToaTemplate = new List<LukToa>();
		ToaTemplate.Add(new LukToa(1,1,1));
		ToaTemplate.Add(new LukToa(1,1,2));
		ToaTemplate.Add(new LukToa(1,1,3));
		ToaTemplate.Add(new LukToa(1,1,4));
		ToaTemplate.Add(new LukToa(1,1,5));
		ToaTemplate.Add(new LukToa(1,1,6));
		ToaTemplate.Add(new LukToa(1,2,1));
		ToaTemplate.Add(new LukToa(1,2,2));
		ToaTemplate.Add(new LukToa(1,2,3));
		ToaTemplate.Add(new LukToa(1,2,4));
		ToaTemplate.Add(new LukToa(1,2,5));
		ToaTemplate.Add(new LukToa(1,2,6));
		ToaTemplate.Add(new LukToa(1,3,1));
		ToaTemplate.Add(new LukToa(1,3,2));
		ToaTemplate.Add(new LukToa(1,3,3));
		ToaTemplate.Add(new LukToa(1,3,4));
		ToaTemplate.Add(new LukToa(1,3,5));
		ToaTemplate.Add(new LukToa(1,3,6));
		ToaTemplate.Add(new LukToa(1,4,1));
		ToaTemplate.Add(new LukToa(1,4,2));
		ToaTemplate.Add(new LukToa(1,4,3));
		ToaTemplate.Add(new LukToa(1,4,4));
		ToaTemplate.Add(new LukToa(1,4,5));
		ToaTemplate.Add(new LukToa(1,4,6));
		ToaTemplate.Add(new LukToa(1,5,1));
		ToaTemplate.Add(new LukToa(1,5,2));
		ToaTemplate.Add(new LukToa(1,5,3));
		ToaTemplate.Add(new LukToa(1,5,4));
		ToaTemplate.Add(new LukToa(1,5,5));
		ToaTemplate.Add(new LukToa(1,5,6));	
		ToaTemplate.Add(new LukToa(1,6,1));
		ToaTemplate.Add(new LukToa(1,6,2));
		ToaTemplate.Add(new LukToa(1,6,3));
		ToaTemplate.Add(new LukToa(1,6,4));
		ToaTemplate.Add(new LukToa(1,6,5));
		ToaTemplate.Add(new LukToa(1,6,6));	
		ToaTemplate.Add(new LukToa(2,1,1));
		ToaTemplate.Add(new LukToa(2,1,2));
		ToaTemplate.Add(new LukToa(2,1,3));
		ToaTemplate.Add(new LukToa(2,1,4));
		ToaTemplate.Add(new LukToa(2,1,5));
		ToaTemplate.Add(new LukToa(2,1,6));
		ToaTemplate.Add(new LukToa(2,2,1));
		ToaTemplate.Add(new LukToa(2,2,2));
		ToaTemplate.Add(new LukToa(2,2,3));
		ToaTemplate.Add(new LukToa(2,2,4));
		ToaTemplate.Add(new LukToa(2,2,5));
		ToaTemplate.Add(new LukToa(2,2,6));
		ToaTemplate.Add(new LukToa(2,3,1));
		ToaTemplate.Add(new LukToa(2,3,2));
		ToaTemplate.Add(new LukToa(2,3,3));
		ToaTemplate.Add(new LukToa(2,3,4));
		ToaTemplate.Add(new LukToa(2,3,5));
		ToaTemplate.Add(new LukToa(2,3,6));
		ToaTemplate.Add(new LukToa(2,4,1));
		ToaTemplate.Add(new LukToa(2,4,2));
		ToaTemplate.Add(new LukToa(2,4,3));
		ToaTemplate.Add(new LukToa(2,4,4));
		ToaTemplate.Add(new LukToa(2,4,5));
		ToaTemplate.Add(new LukToa(2,4,6));
		ToaTemplate.Add(new LukToa(2,5,1));
		ToaTemplate.Add(new LukToa(2,5,2));
		ToaTemplate.Add(new LukToa(2,5,3));
		ToaTemplate.Add(new LukToa(2,5,4));
		ToaTemplate.Add(new LukToa(2,5,5));
		ToaTemplate.Add(new LukToa(2,5,6));	
		ToaTemplate.Add(new LukToa(2,6,1));
		ToaTemplate.Add(new LukToa(2,6,2));
		ToaTemplate.Add(new LukToa(2,6,3));
		ToaTemplate.Add(new LukToa(2,6,4));
		ToaTemplate.Add(new LukToa(2,6,5));
		ToaTemplate.Add(new LukToa(2,6,6));	
		ToaTemplate.Add(new LukToa(3,1,1));
		ToaTemplate.Add(new LukToa(3,1,2));
		ToaTemplate.Add(new LukToa(3,1,3));
		ToaTemplate.Add(new LukToa(3,1,4));
		ToaTemplate.Add(new LukToa(3,1,5));
		ToaTemplate.Add(new LukToa(3,1,6));
		ToaTemplate.Add(new LukToa(3,2,1));
		ToaTemplate.Add(new LukToa(3,2,2));
		ToaTemplate.Add(new LukToa(3,2,3));
		ToaTemplate.Add(new LukToa(3,2,4));
		ToaTemplate.Add(new LukToa(3,2,5));
		ToaTemplate.Add(new LukToa(3,2,6));
		ToaTemplate.Add(new LukToa(3,3,1));
		ToaTemplate.Add(new LukToa(3,3,2));
		ToaTemplate.Add(new LukToa(3,3,3));
		ToaTemplate.Add(new LukToa(3,3,4));
		ToaTemplate.Add(new LukToa(3,3,5));
		ToaTemplate.Add(new LukToa(3,3,6));
		ToaTemplate.Add(new LukToa(3,4,1));
		ToaTemplate.Add(new LukToa(3,4,2));
		ToaTemplate.Add(new LukToa(3,4,3));
		ToaTemplate.Add(new LukToa(3,4,4));
		ToaTemplate.Add(new LukToa(3,4,5));
		ToaTemplate.Add(new LukToa(3,4,6));
		ToaTemplate.Add(new LukToa(3,5,1));
		ToaTemplate.Add(new LukToa(3,5,2));
		ToaTemplate.Add(new LukToa(3,5,3));
		ToaTemplate.Add(new LukToa(3,5,4));
		ToaTemplate.Add(new LukToa(3,5,5));
		ToaTemplate.Add(new LukToa(3,5,6));	
		ToaTemplate.Add(new LukToa(3,6,1));
		ToaTemplate.Add(new LukToa(3,6,2));
		ToaTemplate.Add(new LukToa(3,6,3));
		ToaTemplate.Add(new LukToa(3,6,4));
		ToaTemplate.Add(new LukToa(3,6,5));
		ToaTemplate.Add(new LukToa(3,6,6));
		
		ToaTemplate.Add(new LukToa(4,1,1));
		ToaTemplate.Add(new LukToa(4,1,2));
		ToaTemplate.Add(new LukToa(4,1,3));
		ToaTemplate.Add(new LukToa(4,1,4));
		ToaTemplate.Add(new LukToa(4,1,5));
		ToaTemplate.Add(new LukToa(4,1,6));
		ToaTemplate.Add(new LukToa(4,2,1));
		ToaTemplate.Add(new LukToa(4,2,2));
		ToaTemplate.Add(new LukToa(4,2,3));
		ToaTemplate.Add(new LukToa(4,2,4));
		ToaTemplate.Add(new LukToa(4,2,5));
		ToaTemplate.Add(new LukToa(4,2,6));
		ToaTemplate.Add(new LukToa(4,3,1));
		ToaTemplate.Add(new LukToa(4,3,2));
		ToaTemplate.Add(new LukToa(4,3,3));
		ToaTemplate.Add(new LukToa(4,3,4));
		ToaTemplate.Add(new LukToa(4,3,5));
		ToaTemplate.Add(new LukToa(4,3,6));
		ToaTemplate.Add(new LukToa(4,4,1));
		ToaTemplate.Add(new LukToa(4,4,2));
		ToaTemplate.Add(new LukToa(4,4,3));
		ToaTemplate.Add(new LukToa(4,4,4));
		ToaTemplate.Add(new LukToa(4,4,5));
		ToaTemplate.Add(new LukToa(4,4,6));
		ToaTemplate.Add(new LukToa(4,5,1));
		ToaTemplate.Add(new LukToa(4,5,2));
		ToaTemplate.Add(new LukToa(4,5,3));
		ToaTemplate.Add(new LukToa(4,5,4));
		ToaTemplate.Add(new LukToa(4,5,5));
		ToaTemplate.Add(new LukToa(4,5,6));	
		ToaTemplate.Add(new LukToa(4,6,1));
		ToaTemplate.Add(new LukToa(4,6,2));
		ToaTemplate.Add(new LukToa(4,6,3));
		ToaTemplate.Add(new LukToa(4,6,4));
		ToaTemplate.Add(new LukToa(4,6,5));
		ToaTemplate.Add(new LukToa(4,6,6));		
	
		ToaTemplate.Add(new LukToa(5,1,1));
		ToaTemplate.Add(new LukToa(5,1,2));
		ToaTemplate.Add(new LukToa(5,1,3));
		ToaTemplate.Add(new LukToa(5,1,4));
		ToaTemplate.Add(new LukToa(5,1,5));
		ToaTemplate.Add(new LukToa(5,1,6));
		ToaTemplate.Add(new LukToa(5,2,1));
		ToaTemplate.Add(new LukToa(5,2,2));
		ToaTemplate.Add(new LukToa(5,2,3));
		ToaTemplate.Add(new LukToa(5,2,4));
		ToaTemplate.Add(new LukToa(5,2,5));
		ToaTemplate.Add(new LukToa(5,2,6));
		ToaTemplate.Add(new LukToa(5,3,1));
		ToaTemplate.Add(new LukToa(5,3,2));
		ToaTemplate.Add(new LukToa(5,3,3));
		ToaTemplate.Add(new LukToa(5,3,4));
		ToaTemplate.Add(new LukToa(5,3,5));
		ToaTemplate.Add(new LukToa(5,3,6));
		ToaTemplate.Add(new LukToa(5,4,1));
		ToaTemplate.Add(new LukToa(5,4,2));
		ToaTemplate.Add(new LukToa(5,4,3));
		ToaTemplate.Add(new LukToa(5,4,4));
		ToaTemplate.Add(new LukToa(5,4,5));
		ToaTemplate.Add(new LukToa(5,4,6));
		ToaTemplate.Add(new LukToa(5,5,1));
		ToaTemplate.Add(new LukToa(5,5,2));
		ToaTemplate.Add(new LukToa(5,5,3));
		ToaTemplate.Add(new LukToa(5,5,4));
		ToaTemplate.Add(new LukToa(5,5,5));
		ToaTemplate.Add(new LukToa(5,5,6));	
		ToaTemplate.Add(new LukToa(5,6,1));
		ToaTemplate.Add(new LukToa(5,6,2));
		ToaTemplate.Add(new LukToa(5,6,3));
		ToaTemplate.Add(new LukToa(5,6,4));
		ToaTemplate.Add(new LukToa(5,6,5));
		ToaTemplate.Add(new LukToa(5,6,6));			
		
		ToaTemplate.Add(new LukToa(6,1,1));
		ToaTemplate.Add(new LukToa(6,1,2));
		ToaTemplate.Add(new LukToa(6,1,3));
		ToaTemplate.Add(new LukToa(6,1,4));
		ToaTemplate.Add(new LukToa(6,1,5));
		ToaTemplate.Add(new LukToa(6,1,6));
		ToaTemplate.Add(new LukToa(6,2,1));
		ToaTemplate.Add(new LukToa(6,2,2));
		ToaTemplate.Add(new LukToa(6,2,3));
		ToaTemplate.Add(new LukToa(6,2,4));
		ToaTemplate.Add(new LukToa(6,2,5));
		ToaTemplate.Add(new LukToa(6,2,6));
		ToaTemplate.Add(new LukToa(6,3,1));
		ToaTemplate.Add(new LukToa(6,3,2));
		ToaTemplate.Add(new LukToa(6,3,3));
		ToaTemplate.Add(new LukToa(6,3,4));
		ToaTemplate.Add(new LukToa(6,3,5));
		ToaTemplate.Add(new LukToa(6,3,6));
		ToaTemplate.Add(new LukToa(6,4,1));
		ToaTemplate.Add(new LukToa(6,4,2));
		ToaTemplate.Add(new LukToa(6,4,3));
		ToaTemplate.Add(new LukToa(6,4,4));
		ToaTemplate.Add(new LukToa(6,4,5));
		ToaTemplate.Add(new LukToa(6,4,6));
		ToaTemplate.Add(new LukToa(6,5,1));
		ToaTemplate.Add(new LukToa(6,5,2));
		ToaTemplate.Add(new LukToa(6,5,3));
		ToaTemplate.Add(new LukToa(6,5,4));
		ToaTemplate.Add(new LukToa(6,5,5));
		ToaTemplate.Add(new LukToa(6,5,6));	
		ToaTemplate.Add(new LukToa(6,6,1));
		ToaTemplate.Add(new LukToa(6,6,2));
		ToaTemplate.Add(new LukToa(6,6,3));
		ToaTemplate.Add(new LukToa(6,6,4));
		ToaTemplate.Add(new LukToa(6,6,5));
		ToaTemplate.Add(new LukToa(6,6,6));		
	}
	
	/// <summary>
	/// Builds the identity 0..215 and shuffles it in place 50 times; because Shuffle returns the
	/// array it was given, DataRandom ends up referring to TempData itself.
	/// </summary>
	private void Database_RandomTemplate()
	{
		int[] TempData = new int[216];
		for(int i=0;i<216;i++)
		{
			TempData[i]=i;
		}
		for(int i=0;i<50;i++)
		{
			DataRandom = Shuffle(TempData);
		}
		// First 50 data will be discard.
		DataIndex = 50;
		
	}
	
	/// <summary>
	/// Reads the triple at the current position of the permutation, names each die sprite "a" plus
	/// its face, and classifies the sum, which ranges from 3 to 18.
	/// </summary>
	private void Database_GetTemplate()
	{
		int toa1 = ToaTemplate[DataRandom[DataIndex]].value1;
		int toa2 = ToaTemplate[DataRandom[DataIndex]].value2;
		int toa3 = ToaTemplate[DataRandom[DataIndex]].value3;
		Toa1.spriteName = "a"+toa1;
		Toa2.spriteName = "a"+toa2;
		Toa3.spriteName = "a"+toa3;
		// Marks each sprite as changed so that its new sprite name is picked up when the UI
		// redraws.
		Toa1.MarkAsChanged();
		Toa2.MarkAsChanged();
		Toa3.MarkAsChanged();
		
		toa1value = toa1;
		toa2value = toa2;
		toa3value = toa3;
		
		int tsum = toa1+toa2+toa3;
		// Sums below 11 give "L", exactly 11 gives "11", and 12 or more gives "H"; e.g. (2,3,4)
		// sums to 9 for "L", (5,5,1) to 11, and (6,4,2) to 12 for "H".
		if(tsum<11)
		{
			toasvalue = "L";
			resultmessage1=ThaiWord[8];
			resultmessage2= ThaiWord[toa1]+","+ThaiWord[toa2]+","+ThaiWord[toa3];
		}
		else if (tsum==11)
		{
			toasvalue = "11";
			resultmessage1=ThaiWord[9];
			resultmessage2= ThaiWord[toa1]+","+ThaiWord[toa2]+","+ThaiWord[toa3];
		}
		else
		{
			toasvalue = "H";
			resultmessage1=ThaiWord[7];
			resultmessage2= ThaiWord[toa1]+","+ThaiWord[toa2]+","+ThaiWord[toa3];
		}
		
		// After position 200 is read the index becomes 201, which triggers a fresh permutation and
		// resets the index to 50 for the next draw.
		DataIndex++;
		if(DataIndex>200)
		{
			Database_RandomTemplate();
		}
	}
   
   /// <summary>
   /// Fisher–Yates shuffle done in place: each position i swaps with a random position from i to
   /// the end, since Next excludes its upper bound, so every ordering can occur; the returned array
   /// is the same instance as the argument.
   /// </summary>
   public static T[] Shuffle<T>(T[] array)
   {
	 
	   int k;
       T temp;
	   
	   System.Random Rand = new System.Random();
       for (int i = 0; i < array.Length; i++)
       {
           k = Rand.Next(i, array.Length);
           temp = array[i];
           array[i] = array[k];
           array[k] = temp;
       }
       return array;
   }
   
   /// <summary>
   /// Builds a new list by repeatedly removing a random element from inputList, so the caller's
   /// list is left empty; an empty input returns an empty list.
   /// </summary>
   private List<E> ShuffleList<E>(List<E> inputList)
   {
       List<E> randomList = new List<E>();

       System.Random r = new System.Random();
       int randomIndex = 0;
       while (inputList.Count > 0)
       // Loop through and take a random item from the incoming list and put it in a random list via random index numbers.
       {
           randomIndex = r.Next(0, inputList.Count); // Choose a random object in the list
           randomList.Add(inputList[randomIndex]); // add it to the new, random list
           inputList.RemoveAt(randomIndex); // remove to avoid duplicates
       }

       return randomList; // return the new random list.
   }
   
   	/// <summary>
   	/// Scrolls a six-row history up by one: row 2 overwrites the oldest row 1, and so on down the
   	/// rows, and row 6 receives the new faces and outcome code.
   	/// </summary>
   	private void AddToRecord(int t1,int t2,int t3,string dt)
	{
			// Rows are copied from the top down so that each row is read before it is overwritten;
			// copying bottom-up would spread row 6 into every row.
			record11.spriteName = record21.spriteName;
			record12.spriteName = record22.spriteName;
			record13.spriteName = record23.spriteName;
			record11.MarkAsChanged();
			record12.MarkAsChanged();
			record13.MarkAsChanged();
			recordlb1.text = recordlb2.text;
			
			record21.spriteName = record31.spriteName;
			record22.spriteName = record32.spriteName;
			record23.spriteName = record33.spriteName;
			record21.MarkAsChanged();
			record22.MarkAsChanged();
			record23.MarkAsChanged();
			recordlb2.text = recordlb3.text;
			
			record31.spriteName = record41.spriteName;
			record32.spriteName = record42.spriteName;
			record33.spriteName = record43.spriteName;
			record31.MarkAsChanged();
			record32.MarkAsChanged();
			record33.MarkAsChanged();
			recordlb3.text = recordlb4.text;
			
			record41.spriteName = record51.spriteName;
			record42.spriteName = record52.spriteName;
			record43.spriteName = record53.spriteName;
			record41.MarkAsChanged();
			record42.MarkAsChanged();
			record43.MarkAsChanged();
			recordlb4.text = recordlb5.text;
			
			record51.spriteName = record61.spriteName;
			record52.spriteName = record62.spriteName;
			record53.spriteName = record63.spriteName;
			record51.MarkAsChanged();
			record52.MarkAsChanged();
			record53.MarkAsChanged();
			recordlb5.text = recordlb6.text;
			
			record61.spriteName = "a"+t1;
			record62.spriteName = "a"+t2;
			record63.spriteName = "a"+t3;
			
			record61.MarkAsChanged();
			record62.MarkAsChanged();
			record63.MarkAsChanged();
			// dt is the outcome code "L", "11" or "H" taken from toasvalue.
			recordlb6.text = dt;
			
			
	}
   
   
   /// <summary>
   /// Plain holder for one ordered triple of die faces; the constructor stores the values as given,
   /// without range checks.
   /// </summary>
   public class LukToa
   {
		public int value1;
		public int value2;
		public int value3;
		
		public LukToa(int v1,int v2,int v3)
		{
			value1=v1;
			value2=v2;
			value3=v3;
		}
    }
}
