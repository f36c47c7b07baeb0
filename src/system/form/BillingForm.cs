namespace system.form
{
	public class BillingForm : kairo.unity.form.FormBase {
		public BillingForm(int p0) : base(0) { }
		public BillingForm(int p0, kairo.unity.system.payment.ApplyTask p1) : base(0) { }
	}
}
