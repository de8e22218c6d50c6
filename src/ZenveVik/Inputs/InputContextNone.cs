/*
 * An input context with no interpreters, used to fill idle slots.
 */
namespace ZenveVik.Inputs {
	public class InputContextNone :  InputContext {
		protected override void SetupInterpreters() {}
	}
}
