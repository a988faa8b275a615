/*
 * Lists the named textures that can be chosen, each as one member of a single plain enum with no
 * explicit values.
 */
namespace Infragistics.UltraGauge.Resources
{
	/// <summary>
	/// texture encoding
	/// </summary>
	public enum Texture {
			/// <summary>
			/// Arrow is 0 and each later member is one more, so inserting or reordering members
			/// changes the numeric value of every member after it.
			/// </summary>
			Arrow, 
			Bars, 
			Blocks, 
			Boxes, 
			Button, 
			Canvas, 
			Carpet, 
			Circle, 
			Cloud, 
			Crackle, 
			CrownJewels, 
			DarkGrain, 
			Diamonds, 
			Eye, 
			FabricA, 
			FabricB, 
			GrainA, 
			GrainB, 
			GrainC, 
			Grate, 
			Horizontal, 
			LightGrain, 
			MetalCurtains, 
			MoltenRock, 
			Needles, 
			Nubs, 
			PaperTowel, 
			Rings, 
			Speckle, 
			Staples, 
			TVStatic, 
			TreeRoots, 
			TwirlA, 
			TwirlB, 
			Vague, 
			Vertical, 
			Weave, 
			Wood
	}
}
