namespace form {
	public partial class SubForm : MyFormBase {

		static internal bool buyisok;
	}
}
