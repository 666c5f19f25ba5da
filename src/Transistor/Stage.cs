/*
 * Lists the stages in declaration order with default integers from 0 (DrawSilicon1) to 23
 * (RemovePhotoresistRemains), so inserting a member shifts every later value.
 */
namespace Transistor
{
	public enum Stage
	{
		DrawSilicon1,
		DrawPhotoresist1,
		IrradationLight1,
		RemovePhotoresist1,
		RemoveSilicon1,
		DrawSilicon2,
		DrawPolySilicon,
		DrawPhotoresist2,
		IrradationLight2,
		RemovePhotoresist2,
		RemovePolySilicon,
		RemoveSilicon2,
		DrawPhosphorus,
		DrawSilicon3,
		DrawPhotoresist3,
		IrradationLight3,
		RemovePhotoresist3,
		RemoveSilicon3,
		DrawAluminum,
		DrawPhotoresist4,
		IrradationLight4,
		RemovePhotoresist4,
		RemoveAluminum,
		RemovePhotoresistRemains
	}
}
