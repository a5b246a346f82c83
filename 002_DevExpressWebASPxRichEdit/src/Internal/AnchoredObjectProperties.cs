/*
 * Applies client edits to floating (anchored) objects in the rich-edit document model.
 * ChangeAnchorInfoPropertyCommand looks up the requested JSON anchor property in a static table of
 * factories and builds a modifier bound to the command's piece table. The modifier casts the
 * incoming value to its own type, finds the anchor run at the log position, writes one formatting
 * field and commits it through ReplaceInfo with change actions computed from its change type.
 * ChangeAnchoredPictureSizeCommand reads scale, rotation and aspect-ratio lock from a hashtable
 * and applies them to the anchor run inside one BeginUpdate/EndUpdate batch. Both commands report
 * themselves enabled only when the client's document capabilities allow floating objects.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.Office.Utils;
using DevExpress.XtraRichEdit.API.Native;
using DevExpress.XtraRichEdit.Model;
using DevExpress.Web.ASPxRichEdit.Export;

namespace DevExpress.Web.ASPxRichEdit.Internal {
	using ModelAnchor = DevExpress.XtraRichEdit.Model.FloatingObjectAnchorRun;
	using ModelAnchorFormatting = DevExpress.XtraRichEdit.Model.FloatingObjectFormatting;
	using ModelWrap = DevExpress.XtraRichEdit.Model.FloatingObjectTextWrapType;
	using ModelWrapSide = DevExpress.XtraRichEdit.Model.FloatingObjectTextWrapSide;
	using ModelFloatingObjectProperties = DevExpress.XtraRichEdit.Model.FloatingObjectProperties;

	#region ChangeAnchorInfoProperty
	/// <summary>
	/// Handles a single anchor-info property change. The property named in the request picks
	/// exactly one modifier through CreateModifier, so the table below fixes which properties this
	/// command can change.
	/// </summary>
	internal class ChangeAnchorInfoPropertyCommand : WebRichEditPropertyStateBasedCommand<AnchorInfoPropertyState, JSONAnchorInfoProperty> {
		/// <summary>
		/// Static and shared by every command instance. Each entry is a factory rather than a ready
		/// modifier, so a new modifier is bound to the PieceTable of the command that asks for it.
		/// The table holds 18 properties; a property missing from it makes CreateModifier throw.
		/// </summary>
		static Dictionary<JSONAnchorInfoProperty, JSONPieceTableModifier<AnchorInfoPropertyState>> modifiers = new Dictionary<JSONAnchorInfoProperty, JSONPieceTableModifier<AnchorInfoPropertyState>>() {            
			{ JSONAnchorInfoProperty.AllowOverlap, (pieceTable) => new AnchorInfoPropertyAllowOverlapModifier(pieceTable) },
			{ JSONAnchorInfoProperty.WrapType, (pieceTable) => new AnchorInfoPropertyWrapTypeModifier(pieceTable) },
			{ JSONAnchorInfoProperty.WrapSide, (pieceTable) => new AnchorInfoPropertyWrapSideModifier(pieceTable) },
			{ JSONAnchorInfoProperty.VerticalPositionType, (pieceTable) => new AnchorInfoPropertyVerticalPositionTypeModifier(pieceTable) },
			{ JSONAnchorInfoProperty.VerticalPositionAlignment, (pieceTable) => new AnchorInfoPropertyVerticalPositionAlignmentModifier(pieceTable) },
			{ JSONAnchorInfoProperty.HorizontalPositionType, (pieceTable) => new AnchorInfoPropertyHorizontalPositionTypeModifier(pieceTable) },
			{ JSONAnchorInfoProperty.HorizontalPositionAlignment, (pieceTable) => new AnchorInfoPropertyHorizontalPositionAlignmentModifier(pieceTable) },
			{ JSONAnchorInfoProperty.TopDistance, (pieceTable) => new AnchorInfoPropertyTopDistanceModifier(pieceTable) },
			{ JSONAnchorInfoProperty.BottomDistance, (pieceTable) => new AnchorInfoPropertyBottomDistanceModifier(pieceTable) },
			{ JSONAnchorInfoProperty.LeftDistance, (pieceTable) => new AnchorInfoPropertyLeftDistanceModifier(pieceTable) },
			{ JSONAnchorInfoProperty.RightDistance, (pieceTable) => new AnchorInfoPropertyRightDistanceModifier(pieceTable) },
			{ JSONAnchorInfoProperty.PercentOffsetY, (pieceTable) => new AnchorInfoPropertyPercentOffsetYModifier(pieceTable) },
			{ JSONAnchorInfoProperty.PercentOffsetX, (pieceTable) => new AnchorInfoPropertyPercentOffsetXModifier(pieceTable) },
			{ JSONAnchorInfoProperty.OffsetY, (pieceTable) => new AnchorInfoPropertyOffsetYModifier(pieceTable) },
			{ JSONAnchorInfoProperty.OffsetX, (pieceTable) => new AnchorInfoPropertyOffsetXModifier(pieceTable) },
			{ JSONAnchorInfoProperty.Locked, (pieceTable) => new AnchorInfoPropertyLockedModifier(pieceTable) },
			{ JSONAnchorInfoProperty.IsBehindDoc, (pieceTable) => new AnchorInfoPropertyIsBehindDocModifier(pieceTable) },
			{ JSONAnchorInfoProperty.ZOrder, (pieceTable) => new AnchorInfoPropertyZOrderModifier(pieceTable) },
		};
		public ChangeAnchorInfoPropertyCommand(CommandManager commandManager, Hashtable parameters)
		: base(commandManager, parameters) {
		}
		public override CommandType Type {
			get {
				return CommandType.ChangeAnchorInfoProperty;
			}
		}
		/// <summary>
		/// When the client's capabilities disallow floating objects, the command is disabled
		/// regardless of the requested property.
		/// </summary>
		protected override bool IsEnabled() {
			return Client.DocumentCapabilitiesOptions.FloatingObjectsAllowed;
		}
		/// <summary>
		/// Resolves the property through the modifiers table and invokes the factory with this
		/// command's PieceTable. An unknown property throws an ArgumentException that carries no
		/// parameter name or message.
		/// </summary>
		protected override IModelModifier<AnchorInfoPropertyState> CreateModifier(JSONAnchorInfoProperty property) {
			JSONPieceTableModifier<AnchorInfoPropertyState> modifiedSelectionHandlerFactory;
			if (!modifiers.TryGetValue(property, out modifiedSelectionHandlerFactory))
				throw new ArgumentException();
			return modifiedSelectionHandlerFactory(PieceTable);
		}
	}
	/// <summary>
	/// Shared plumbing for anchor modifiers, where T is the type of value the property carries.
	/// Modify converts the raw state value with GetNewValue and hands it, together with the log
	/// position, to ModifyCore.
	/// </summary>
	public abstract class AnchorInfoPropertyModelModifierBase<T> : IModelModifier<AnchorInfoPropertyState> {
		public AnchorInfoPropertyModelModifierBase(PieceTable pieceTable) {
			PieceTable = pieceTable;
		}
		protected PieceTable PieceTable { get; private set; }
		/// <summary>
		/// The conversion happens before ModifyCore runs, so a value of the wrong type fails before
		/// the model is touched.
		/// </summary>
		public void Modify(AnchorInfoPropertyState stateObject) {
			this.ModifyCore(stateObject.LogPosition, this.GetNewValue(stateObject.Value));
		}
		protected abstract void ModifyCore(DocumentLogPosition logPosition, T value);
		/// <summary>
		/// Checks editability with a length of 0, which covers only the anchor's position and not
		/// any range after it.
		/// </summary>
		public bool CanModify(AnchorInfoPropertyState stateObject) {
			return PieceTable.CanEditRange(stateObject.LogPosition, 0);
		}
		/// <summary>
		/// A plain unboxing cast: a boxed double 5.0 given to an int modifier throws
		/// InvalidCastException rather than converting. A subclass that needs conversion has to
		/// override this method.
		/// </summary>
		protected virtual T GetNewValue(object value) {
			return (T)value;
		}
	}
	/// <summary>
	/// Implements ModifyCore for properties stored in the anchor run's floating object formatting.
	/// Subclasses supply only the field to set and the change type to report.
	/// </summary>
	internal abstract class AnchorInfoPropertyModelModifier<T> : AnchorInfoPropertyModelModifierBase<T> {
		public AnchorInfoPropertyModelModifier(PieceTable pieceTable)
			: base(pieceTable) {
		}
		protected override void ModifyCore(DocumentLogPosition logPosition, T value) {
			// Searching one character from the log position yields the run that starts there,
			// which is taken as the anchor run.
			RunIndex runIndex = PieceTable.FindRunInfo(logPosition, 1).Start.RunIndex;
			// The cast throws InvalidCastException if the run at that position is not a floating
			// object anchor run.
			ModelAnchor modelAnchorRun = (ModelAnchor)PieceTable.Runs[runIndex];
			ModelFloatingObjectProperties properties = modelAnchorRun.FloatingObjectProperties;
			// The subclass writes to the info obtained here. The change reaches the run only
			// through the ReplaceInfo call below.
			var clone = properties.GetInfoForModification();
			this.ModifyPropertyCore(clone, value);
			// Change actions are computed from the subclass's change type, so each property
			// reports its own kind of change when the info is replaced.
			modelAnchorRun.FloatingObjectProperties.ReplaceInfo(clone, FloatingObjectChangeActionsCalculator.CalculateChangeActions(FloatingObjectChangeType));
		}
		/// <summary>
		/// Receives the info to edit and the already converted value; implementations set one field
		/// on it.
		/// </summary>
		protected abstract void ModifyPropertyCore(ModelAnchorFormatting properties, T value);
		/// <summary>
		/// Tells the change-actions calculator which property changed. Two modifiers can share a
		/// value, as the X and Y offset pairs below do.
		/// </summary>
		protected abstract FloatingObjectChangeType FloatingObjectChangeType { get; }
	}
	/// <summary>
	/// Each modifier from here on sets one formatting field from the converted value and reports a
	/// matching change type.
	/// </summary>
	internal class AnchorInfoPropertyAllowOverlapModifier : AnchorInfoPropertyModelModifier<bool> {
		public AnchorInfoPropertyAllowOverlapModifier(PieceTable pieceTable)
			: base(pieceTable) {
		}
		protected override FloatingObjectChangeType FloatingObjectChangeType {
			get { return FloatingObjectChangeType.AllowOverlap; }
		}
		protected override void ModifyPropertyCore(ModelAnchorFormatting properties, bool value) {
			properties.AllowOverlap = value;
		}
	}
	internal class AnchorInfoPropertyWrapTypeModifier : AnchorInfoPropertyModelModifier<ModelWrap> {
		public AnchorInfoPropertyWrapTypeModifier(PieceTable pieceTable)
			: base(pieceTable) {
		}
		protected override FloatingObjectChangeType FloatingObjectChangeType {
			get { return FloatingObjectChangeType.WrapType; }
		}
		protected override void ModifyPropertyCore(ModelAnchorFormatting properties, ModelWrap value) {
			properties.TextWrapType = value;
		}
	}
	internal class AnchorInfoPropertyWrapSideModifier : AnchorInfoPropertyModelModifier<ModelWrapSide> {
		public AnchorInfoPropertyWrapSideModifier(PieceTable pieceTable)
			: base(pieceTable) {
		}
		protected override FloatingObjectChangeType FloatingObjectChangeType {
			get { return FloatingObjectChangeType.WrapSide; }
		}
		protected override void ModifyPropertyCore(ModelAnchorFormatting properties, ModelWrapSide value) {
			properties.TextWrapSide = value;
		}
	}
	internal class AnchorInfoPropertyVerticalPositionTypeModifier : AnchorInfoPropertyModelModifier<DevExpress.XtraRichEdit.Model.FloatingObjectVerticalPositionType> {
		public AnchorInfoPropertyVerticalPositionTypeModifier(PieceTable pieceTable)
			: base(pieceTable) {
		}
		protected override FloatingObjectChangeType FloatingObjectChangeType {
			get { return FloatingObjectChangeType.VerticalPositionType; }
		}
		protected override void ModifyPropertyCore(ModelAnchorFormatting properties, DevExpress.XtraRichEdit.Model.FloatingObjectVerticalPositionType value) {
			properties.VerticalPositionType = value;
		}
	}
	internal class AnchorInfoPropertyVerticalPositionAlignmentModifier : AnchorInfoPropertyModelModifier<DevExpress.XtraRichEdit.Model.FloatingObjectVerticalPositionAlignment> {
		public AnchorInfoPropertyVerticalPositionAlignmentModifier(PieceTable pieceTable)
			: base(pieceTable) {
		}
		protected override FloatingObjectChangeType FloatingObjectChangeType {
			get { return FloatingObjectChangeType.VerticalPositionAlignment; }
		}
		protected override void ModifyPropertyCore(ModelAnchorFormatting properties, DevExpress.XtraRichEdit.Model.FloatingObjectVerticalPositionAlignment value) {
			properties.VerticalPositionAlignment = value;
		}
	}
	internal class AnchorInfoPropertyHorizontalPositionTypeModifier : AnchorInfoPropertyModelModifier<DevExpress.XtraRichEdit.Model.FloatingObjectHorizontalPositionType> {
		public AnchorInfoPropertyHorizontalPositionTypeModifier(PieceTable pieceTable)
			: base(pieceTable) {
		}
		protected override FloatingObjectChangeType FloatingObjectChangeType {
			get { return FloatingObjectChangeType.HorizontalPositionType; }
		}
		protected override void ModifyPropertyCore(ModelAnchorFormatting properties, DevExpress.XtraRichEdit.Model.FloatingObjectHorizontalPositionType value) {
			properties.HorizontalPositionType = value;
		}
	}
	internal class AnchorInfoPropertyHorizontalPositionAlignmentModifier : AnchorInfoPropertyModelModifier<DevExpress.XtraRichEdit.Model.FloatingObjectHorizontalPositionAlignment> {
		public AnchorInfoPropertyHorizontalPositionAlignmentModifier(PieceTable pieceTable)
			: base(pieceTable) {
		}
		protected override FloatingObjectChangeType FloatingObjectChangeType {
			get { return FloatingObjectChangeType.HorizontalPositionAlignment; }
		}
		protected override void ModifyPropertyCore(ModelAnchorFormatting properties, DevExpress.XtraRichEdit.Model.FloatingObjectHorizontalPositionAlignment value) {
			properties.HorizontalPositionAlignment = value;
		}
	}
	/// <summary>
	/// The four distance modifiers each store the int unchanged into their own distance field, with
	/// no range check here.
	/// </summary>
	internal class AnchorInfoPropertyTopDistanceModifier : AnchorInfoPropertyModelModifier<int> {
		public AnchorInfoPropertyTopDistanceModifier(PieceTable pieceTable)
			: base(pieceTable) {
		}
		protected override FloatingObjectChangeType FloatingObjectChangeType {
			get { return FloatingObjectChangeType.TopDistance; }
		}
		protected override void ModifyPropertyCore(ModelAnchorFormatting properties, int value) {
			properties.TopDistance = value;
		}
	}
	internal class AnchorInfoPropertyBottomDistanceModifier : AnchorInfoPropertyModelModifier<int> {
		public AnchorInfoPropertyBottomDistanceModifier(PieceTable pieceTable)
			: base(pieceTable) {
		}
		protected override FloatingObjectChangeType FloatingObjectChangeType {
			get { return FloatingObjectChangeType.BottomDistance; }
		}
		protected override void ModifyPropertyCore(ModelAnchorFormatting properties, int value) {
			properties.BottomDistance = value;
		}
	}
	internal class AnchorInfoPropertyLeftDistanceModifier : AnchorInfoPropertyModelModifier<int> {
		public AnchorInfoPropertyLeftDistanceModifier(PieceTable pieceTable)
			: base(pieceTable) {
		}
		protected override FloatingObjectChangeType FloatingObjectChangeType {
			get { return FloatingObjectChangeType.LeftDistance; }
		}
		protected override void ModifyPropertyCore(ModelAnchorFormatting properties, int value) {
			properties.LeftDistance = value;
		}
	}
	internal class AnchorInfoPropertyRightDistanceModifier : AnchorInfoPropertyModelModifier<int> {
		public AnchorInfoPropertyRightDistanceModifier(PieceTable pieceTable)
			: base(pieceTable) {
		}
		protected override FloatingObjectChangeType FloatingObjectChangeType {
			get { return FloatingObjectChangeType.RightDistance; }
		}
		protected override void ModifyPropertyCore(ModelAnchorFormatting properties, int value) {
			properties.RightDistance = value;
		}
	}
	/// <summary>
	/// PercentOffset is a Point, so changing one axis means building a new Point from the other
	/// axis's current value. With PercentOffset (30, 40) and value 75, the result is (30, 75).
	/// </summary>
	internal class AnchorInfoPropertyPercentOffsetYModifier : AnchorInfoPropertyModelModifier<int> {
		public AnchorInfoPropertyPercentOffsetYModifier(PieceTable pieceTable)
			: base(pieceTable) {
		}
		protected override FloatingObjectChangeType FloatingObjectChangeType {
			// Reports the same change type as the X modifier, since both write the one
			// PercentOffset point.
			get { return FloatingObjectChangeType.PercentOffset; }
		}
		protected override void ModifyPropertyCore(ModelAnchorFormatting properties, int value) {
			properties.PercentOffset = new Point(properties.PercentOffset.X, value);
		}
	}
	/// <summary>
	/// Mirror of the Y modifier: PercentOffset (30, 40) with value 10 becomes (10, 40).
	/// </summary>
	internal class AnchorInfoPropertyPercentOffsetXModifier : AnchorInfoPropertyModelModifier<int> {
		public AnchorInfoPropertyPercentOffsetXModifier(PieceTable pieceTable)
			: base(pieceTable) {
		}
		protected override FloatingObjectChangeType FloatingObjectChangeType {
			get { return FloatingObjectChangeType.PercentOffset; }
		}
		protected override void ModifyPropertyCore(ModelAnchorFormatting properties, int value) {
			properties.PercentOffset = new Point(value, properties.PercentOffset.Y);
		}
	}
	/// <summary>
	/// Same pattern as the percent offsets but on Offset: Offset (100, 200) with value 50 becomes
	/// (100, 50).
	/// </summary>
	internal class AnchorInfoPropertyOffsetYModifier : AnchorInfoPropertyModelModifier<int> {
		public AnchorInfoPropertyOffsetYModifier(PieceTable pieceTable)
			: base(pieceTable) {
		}
		protected override FloatingObjectChangeType FloatingObjectChangeType {
			get { return FloatingObjectChangeType.Offset; }
		}
		protected override void ModifyPropertyCore(ModelAnchorFormatting properties, int value) {
			properties.Offset = new Point(properties.Offset.X, value);
		}
	}
	/// <summary>
	/// Offset (100, 200) with value 50 becomes (50, 200); the Y coordinate is kept.
	/// </summary>
	internal class AnchorInfoPropertyOffsetXModifier : AnchorInfoPropertyModelModifier<int> {
		public AnchorInfoPropertyOffsetXModifier(PieceTable pieceTable)
			: base(pieceTable) {
		}
		protected override FloatingObjectChangeType FloatingObjectChangeType {
			// The fully qualified name refers to the same Offset change type that the Y modifier
			// reports.
			get { return DevExpress.XtraRichEdit.Model.FloatingObjectChangeType.Offset; }
		}
		protected override void ModifyPropertyCore(ModelAnchorFormatting properties, int value) {
			properties.Offset = new Point(value, properties.Offset.Y);
		}
	}
	internal class AnchorInfoPropertyLockedModifier : AnchorInfoPropertyModelModifier<bool> {
		public AnchorInfoPropertyLockedModifier(PieceTable pieceTable)
			: base(pieceTable) {
		}
		protected override FloatingObjectChangeType FloatingObjectChangeType {
			get { return FloatingObjectChangeType.Locked; }
		}
		protected override void ModifyPropertyCore(ModelAnchorFormatting properties, bool value) {
			properties.Locked = value;
		}
	}
	internal class AnchorInfoPropertyIsBehindDocModifier : AnchorInfoPropertyModelModifier<bool> {
		public AnchorInfoPropertyIsBehindDocModifier(PieceTable pieceTable)
			: base(pieceTable) {
		}
		protected override FloatingObjectChangeType FloatingObjectChangeType {
			get { return FloatingObjectChangeType.IsBehindDoc; }
		}
		protected override void ModifyPropertyCore(ModelAnchorFormatting properties, bool value) {
			properties.IsBehindDoc = value;
		}
	}
	/// <summary>
	/// Stores the client's z-order as given; this modifier does nothing to reorder other floating
	/// objects.
	/// </summary>
	internal class AnchorInfoPropertyZOrderModifier : AnchorInfoPropertyModelModifier<int> {
		public AnchorInfoPropertyZOrderModifier(PieceTable pieceTable)
			: base(pieceTable) {
		}
		protected override FloatingObjectChangeType FloatingObjectChangeType {
			get { return FloatingObjectChangeType.ZOrder; }
		}
		protected override void ModifyPropertyCore(ModelAnchorFormatting properties, int value) {
			properties.ZOrder = value;
		}
	}
	#endregion
	#region ChangeAnchoredPictureSize
	/// <summary>
	/// Applies rotation, scale and aspect-ratio lock to one anchored picture in a single call. The
	/// state's value is a hashtable rather than a single typed value.
	/// </summary>
	internal class ChangeAnchoredPictureSizeCommand : WebRichEditStateBasedCommand<IntervalCommandState> {
		public ChangeAnchoredPictureSizeCommand(CommandManager commandManager, Hashtable parameters)
		: base(commandManager, parameters) {
		}
		public override CommandType Type {
			get {
				return CommandType.ChangeAnchoredPictureSize;
			}
		}
		/// <summary>
		/// The rotation is set on the run's Shape, while the scale and lock go through the
		/// properties. All three sit between one BeginUpdate/EndUpdate pair, so the edits are
		/// batched into one update.
		/// </summary>
		protected override void PerformModifyModelCore(IntervalCommandState stateObject) {
			// The interval must cover exactly the one anchor run character. Any other length
			// throws before the model is touched.
			if (stateObject.Length != 1)
				DevExpress.Office.Utils.Exceptions.ThrowArgumentException("length", stateObject.Length);
			Hashtable objectInfo = (Hashtable)stateObject.Value;
			// Scale is a nested hashtable holding width and height as percentages.
			Hashtable scale = JSONImportHelper.HtValue<Hashtable>(objectInfo, JSONPictureSize.Scale);
			// The percentage is rounded to an int before dividing by 100. For example, 150.6
			// becomes 151, giving a factor of 1.51. Convert.ToInt32 rounds halves to even, so 99.5
			// becomes 100 and 100.5 also becomes 100.
			float newWidthScaleFactor = (float)(System.Convert.ToInt32(JSONImportHelper.HtDouble(scale, JSONSize.Width)) / 100d);
			float newHeightScaleFactor = (float)(System.Convert.ToInt32(JSONImportHelper.HtDouble(scale, JSONSize.Height)) / 100d);
			// Rotation is rounded to a whole int in the same way, so fractional angles from the
			// client are lost.
			int newAngle = System.Convert.ToInt32(JSONImportHelper.HtDouble(objectInfo, JSONAnchorInlineBaseSize.Rotation));
			bool newLockAspectRatio = JSONImportHelper.HtBool(objectInfo, JSONAnchorInlineBaseSize.LockAspectRatio);
			// Unlike the anchor-info modifiers, this lookup uses the interval's own position and
			// length, which the check above fixed at 1.
			RunIndex runIndex = PieceTable.FindRunInfo(stateObject.Position, stateObject.Length).Start.RunIndex;
			// The cast throws InvalidCastException if the run at the position is not an anchor
			// run.
			ModelAnchor modelAnchorRun = (ModelAnchor)PieceTable.Runs[runIndex];
			ModelFloatingObjectProperties properties = modelAnchorRun.FloatingObjectProperties;
			properties.BeginUpdate();
			modelAnchorRun.Shape.Rotation = newAngle;
			// Scale factors are applied through the shared scaling helper, not assigned to
			// properties directly.
			ScalableObjectUtilss.UpdateScale(modelAnchorRun, newWidthScaleFactor, newHeightScaleFactor);
			properties.LockAspectRatio = newLockAspectRatio;
			properties.EndUpdate();
		}
		/// <summary>
		/// Uses the same capability gate as the anchor-info command.
		/// </summary>
		protected override bool IsEnabled() {
			return Client.DocumentCapabilitiesOptions.FloatingObjectsAllowed;
		}
		/// <summary>
		/// Editability is checked over the whole requested interval. The length check itself
		/// happens only later, in PerformModifyModelCore.
		/// </summary>
		protected override bool CanModifyModel(IntervalCommandState stateObject) {
			return PieceTable.CanEditRange(stateObject.Position, stateObject.Length);
		}
	}
	#endregion
}
