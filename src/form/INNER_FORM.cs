namespace form
{
	public enum INNER_FORM { FORM_MATERIAL_DETAIL }
}
