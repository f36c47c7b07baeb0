namespace form
{
	// Inner window kinds drawn inside a SubForm (compared with type_): 35 = material detail.
	public enum INNER_FORM { FORM_MATERIAL_DETAIL = 35 }
}
