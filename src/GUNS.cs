/// <summary>
/// Indexes into WeaponManagerR's weapon list.
/// </summary>
public enum GUNS {
	AK47,
	HK23,
	AK47_GOLD,
	HK23_GOLD
}
