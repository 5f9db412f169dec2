/*
 * Keeps the text shown to the player in one place for the UI scripts. A $ marks the spot that
 * callers fill with String.Replace; for example, needKill gets the total enemy count in
 * GameManagerR.StartGame. The static fields can be reassigned while the game runs, while the const
 * labels are fixed when compiled.
 */
using System;

public class GameStringR
{
		
		public static String gCooling="手榴弹正在冷却...";
		public static String eCooling="诱饵正在冷却...";
		public static String needKill="保护SJ，需要杀掉 $ 丧尸.";
		public static String buySuccess="购买成功, 花费了 $ 金币.";
		public static String noCoins="金币不够.";
		public static String upgradeLv="升级到等级$";
		public static String upgradeSuccess="成功升级到 $ .";
		/// <summary>
		/// Callers replace both $ (the target level) and c (the coin amount). Replace swaps every
		/// lowercase c, and this text contains only that one.
		/// </summary>
		public static String upgradeLevelNeedCoins="升级到 $ 需要 c 金币";
		public static String LvMax="等级刷爆";
		public static String QTY="数量:";
		public static String TJResult="1";
		public static String TJBestResult="1:";
		public static String unlockMapSuccess="成功解锁 $ 地图";
		public static String unlockAllMaps="解锁所有地图";
		public static String getCoins="获得 $ 金币";
		public static String unlockGunSuccess="成功解锁k $ ";
		public static String invalidCode="无效的交易代码";
	
	public const String unlock="Unlock";
	public const String LCoins ="Coins";
	public const String LDecoy ="Decoy";
	public const String LBlood="Blood";
	public const String LGrenade="Grenade";
	public const String LGloves="Gloves";
	public const String LArmor="Armor";
	
	public const String LAKGold="Glod AK";
	public const String LHK23Gold="Glod HK23";
	
	public const String equip="Equip";
	public const String equiped="Equiped";
	
	public const String buy="\r\nBuy";
	
	/// <summary>
	/// Filled by replacing $ with the defense level.
	/// </summary>
	public static String curDefense="防御等级:$";
	public static String upgradeToDefense="请将防御升级到 $ .";
	public static String unlockSuccessGunAndEquiped="成功解锁 $,和装备";

	public static String fCoins="金币";
	public static String fLevel="关卡";
	public static String fWin="胜利";
	public static String maxKills="杀死麦克斯:";
	public static String fPass="关卡";
	
	public const String getGift1Success="getGift1Success";
	public static String getGift2Success="成功获得超级礼物";
	public static String getGift3Success="成功获得奢侈品礼物";
	public static String receiveCoins="成功获得 $ 金币";
	
	public static String noBullets="没有子弹，单击红色图标购买";
	public static String noBombs="没有手榴弹，点击红色图标购买";
	
	public static String cantBuyBullet="尚未解锁的武器买不到子弹";
	public static String maxedLevel="等级已满，无法升级";
	
	public static String coins="金币";	

	public static String task1="杀死丧尸:$";
	public static String task2="杀死中型特殊:$";
	public static String task3="杀死终极特殊:$";
	
	/// <summary>
	/// The level number is appended straight after this text rather than put in with Replace.
	/// </summary>
	public static String tjUpgradeTo="请：将防御升级到等级";
}
