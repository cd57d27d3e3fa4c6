/*
 * Checks that opening the activation window shows exactly one message, with the given resource
 * text. It also checks that the private key box holds a text which decrypts and unshifts to this
 * machine's id.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

public class StartTests
{
	[Fact]
	public void StartWindowTellsOfTheMissingSettingsFileAndShowsThisMachinesKey()
	{
		ActivationForm form = null;
		var shown = MessageBoxes.CloseDuring(() => form = ActivationForm.GetInstance());
		TextBox keyBox = (TextBox)typeof(ActivationForm).GetField("KeyTextBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
		// The key is the machine id, shifted down by 5 and 10 in turn, then encrypted.
		string shifted = StringCipher.Decrypt(keyBox.Text, Resources2.ox(828655339));
		// The shift is undone by position: even indexes (0, 2, …) get 5 added back and odd ones
		// get 10.
		string id = new string(shifted.Select((c, i) => (char)(c + ((i & 1) == 0 ? 5 : 10))).ToArray());
		Assert.Equal(new[] { Resources2.ox(828660023) }, shown);
		Assert.Equal(MachineIdentifier.GetMachineId(), id);
		form.Close();
	}
}
