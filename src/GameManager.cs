using UnityEngine;
using System;

/// <summary>
/// Plain lazily created singleton shared by all scripts; the static instance keeps its values
/// across scene loads, and nothing here resets the step flags.
/// </summary>
public class GameManager{
	
	private static GameManager instance;
public		float		bubleColor;
public Boolean b_IsLogEnable=true;
	public	Boolean		b_ExitDialogEnable;
	// baby selection variable//
	public	 int 	babySelect=1;

	// baby dress ground selection//
	public   int    trouserSelect=1;	

	// baby dress selection variable//
	public	  int		shirtSelect=1;

	// baby cap selection variable //
	public	 int capSelect=1;

	// baby socks selection //
	public	 int sockSelect=1;
	
	// dress select variable//
	public   int dressSelect;

	// powder variable //
	public	 float f_PowderAlpha;

	// care Completed Mission //
	public 	Boolean b_IsSoapCompleted=false;
	public	Boolean b_IsShowerCompleted=false;
	public    Boolean b_IsTowelCompleted=false;
	public	Boolean b_IsOilCompleted=false;
	public	bool	b_IsDropActive=false;
	public 	bool	b_IsLotionCompleted=false;
	public	bool	b_IsPowderCompleted=false;
	public	bool	b_IsLotionDropActive=false;
	
	private GameManager() 
	{

	}
	
	public static GameManager Instance 
	{
		get 
		{            
			if(instance == null) 
			{
				instance = new GameManager();
			}            
			return instance;
		}
	}   
}
