namespace SA_CAN
{
	partial class CanPropertyUserControl
	{
	}
}
