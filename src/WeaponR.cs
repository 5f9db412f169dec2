/*
 * One weapon entry in WeaponManagerR's list; AddWeapon fills bUnlock from the saved flag.
 */
using System;

public class WeaponR {
	public String name;
	public String spriteName;
	public int price;
	public bool bUnlock;
}
