/// <summary>
/// The gifts that KeyGifts counts, one for each key "Present0" to "Present10".
/// </summary>
public enum GIFT {
	Gift0,
	Gift1,
	Gift2,
	Gift3,
	Gift4,
	Gift5,
	Gift6,
	Gift7,
	Gift8,
	Gift9,
	Gift10
}
