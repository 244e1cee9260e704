// Stand-in for the VirtualWorks runtime (Ramco.VW.RT): the enumerations the component's screens name.
namespace Ramco.VW.RT.Web.Core
{
	public enum ControlType { Edit, Combo, Multiline, MultilineTextArea, Hidden, HiddenText, FixedText, CheckBox, RadioButton, Control }

	public enum RenderType { None, Input, Output, Optimum, StaticOnly, DataContentOnly }

	public enum FlowAttribute { Ignore, Input, Output, Local, Context, InMessageMapping, OutMessageMapping }

	public enum TransferDirection { In, Out, Output = Out }
}

namespace Ramco.VW.RT.State
{
	public enum TransactionScope { Output, Atomic }

	public enum VWTransactionScope { Local, Global }
}
