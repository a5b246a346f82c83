/*
 * Server-side commands that insert floating (anchored) pictures and text boxes into a piece table,
 * and change the size, rotation and shape styling of existing ones. Each command reads its
 * arguments from JSON hashtables sent by the client. The change commands find their target through
 * a one-position interval whose start run must be a FloatingObjectAnchorRun, then write to that
 * run's FloatingObjectProperties or Shape. Shape styling goes through ChangeShapePropertyCommand,
 * which picks a modifier by JSONShapeProperty; each modifier converts the raw value in GetNewValue
 * and then sets one Shape property. The insert commands share a base class that reads the
 * insertion position and requires floating objects to be allowed.
 */
namespace DevExpress.Web.ASPxRichEdit.Internal {
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Linq;
	using System.Drawing;
	using DevExpress.Office.Model;
	using DevExpress.Office.Utils;
	using DevExpress.RichEdit.SpellChecker.Commands;
	using DevExpress.RichEdit.Services;
	using DevExpress.Utils.Serializing;
	using DevExpress.Web.ASPxRichEdit.Export;
	using DevExpress.Web.ASPxSpellChecker;
	using DevExpress.XtraRichEdit.Commands;
	using DevExpress.XtraRichEdit.Export;
	using DevExpress.XtraRichEdit.Model;
	using DevExpress.XtraRichEdit.Commands.Internal;
	using DevExpress.Office.Import.InternalCommands;
	using DevExpress.XtraRichEdit.Import.Rtf;
	using DevExpress.XtraRichEdit.Internal;
	using DevExpress.Web.Internal.XmlProcessor;
	using System.Web.UI;
	using DevExpress.CommonNativeMethods;
	using DevExpress.Office;

	#region ChangeAnchoredTextBoxSizeCommand
	/// <summary>
	/// Applies a client-sent size package to an existing anchored object: absolute size, relative
	/// size with its reference frame, which axes use absolute size, rotation and the aspect-ratio
	/// lock.
	/// </summary>
	class ChangeAnchoredTextBoxSizeCommand : WebRichEditStateBasedCommand<IntervalCommandState> {
		public ChangeAnchoredTextBoxSizeCommand(CommandManager commandManager, Hashtable parameters)
			: base(commandManager, parameters) {
		}
		public override CommandType Type { get { return CommandType.ChangeAnchoredTextBoxSize; } }
		protected override void PerformModifyModelCore(IntervalCommandState stateObject) {
			// The interval must cover exactly one position, the anchor run itself; any other
			// length throws before the model is touched.
			if(stateObject.Length != 1)
				Exceptions.ThrowArgumentException("length", stateObject.Length);
			// stateObject.Value holds nested hashtables for absolute size, relative size, relative
			// size type and per-axis absolute flags, each keyed by width and height.
			Hashtable sizeInfo = (Hashtable)stateObject.Value;
			Hashtable absoluteSize = JSONImportHelper.HtValue<Hashtable>(sizeInfo, JSONAnchorTextBoxSize.AbsoluteSize);
			Hashtable relativeSize = JSONImportHelper.HtValue<Hashtable>(sizeInfo, JSONAnchorTextBoxSize.RelativeSize);
			Hashtable relativeSizeType = JSONImportHelper.HtValue<Hashtable>(sizeInfo, JSONAnchorTextBoxSize.RelativeSizeType);
			Hashtable useAbsoluteSize = JSONImportHelper.HtValue<Hashtable>(sizeInfo, JSONAnchorTextBoxSize.UseAbsoluteSize);
			int absoluteSizeWidth = JSONImportHelper.HtValue<int>(absoluteSize, JSONSize.Width);
			int absoluteSizeHeight = JSONImportHelper.HtValue<int>(absoluteSize, JSONSize.Height);
			bool widthUseAbsoluteSize = JSONImportHelper.HtBool(useAbsoluteSize, JSONSize.Width);
			bool heightUseAbsoluteSize = JSONImportHelper.HtBool(useAbsoluteSize, JSONSize.Height);
			// Rotation arrives as a number that may carry a fraction; Convert.ToInt32 rounds it to
			// the nearest whole value, so 44.6 becomes 45.
			int rotation = Convert.ToInt32(JSONImportHelper.HtDouble(sizeInfo, JSONAnchorInlineBaseSize.Rotation));
			bool lockAspectRatio = JSONImportHelper.HtBool(sizeInfo, JSONAnchorInlineBaseSize.LockAspectRatio);
			int relativeWidthValue = JSONImportHelper.HtValue<int>(relativeSize, JSONSize.Width);
			int relativeHeightValue = JSONImportHelper.HtValue<int>(relativeSize, JSONSize.Height);
			FloatingObjectRelativeFromHorizontal relativeWidthType = JSONImportHelper.HtValue<FloatingObjectRelativeFromHorizontal>(relativeSizeType, JSONSize.Width);
			FloatingObjectRelativeFromVertical relativeHeightType = JSONImportHelper.HtValue<FloatingObjectRelativeFromVertical>(relativeSizeType, JSONSize.Height);
			var width = new FloatingObjectRelativeWidth(relativeWidthType, relativeWidthValue);
			var height = new FloatingObjectRelativeHeight(relativeHeightType, relativeHeightValue);
			// The run at the start of the one-position interval is cast to an anchor run; if that
			// run is some other kind, the cast throws InvalidCastException.
			RunIndex runIndex = PieceTable.FindRunInfo(stateObject.Position, stateObject.Length).Start.RunIndex;
			FloatingObjectAnchorRun anchorRun = (FloatingObjectAnchorRun)PieceTable.Runs[runIndex];
			FloatingObjectProperties properties = anchorRun.FloatingObjectProperties;
			// Both the absolute and the relative sizes are stored, and the option flags decide
			// which one applies. All assignments sit between BeginUpdate and EndUpdate so they are
			// applied as one batch.
			properties.BeginUpdate();
			properties.ActualWidth = absoluteSizeWidth;
			properties.ActualHeight = absoluteSizeHeight;
			properties.RelativeWidth = width;
			properties.RelativeHeight = height;
			// The client sends "use absolute" flags, but the model keeps "use relative" flags, so
			// each one is inverted: an absolute width of true sets UseRelativeWidth to false.
			properties.Info.Options.UseRelativeWidth = !widthUseAbsoluteSize;
			properties.Info.Options.UseRelativeHeight = !heightUseAbsoluteSize;
			properties.LockAspectRatio = lockAspectRatio;
			// Rotation is stored on the shape rather than on the properties, but it is still set
			// inside the same update bracket.
			anchorRun.Shape.Rotation = rotation;
			properties.EndUpdate();
		}
		protected override bool IsEnabled() {
			return Client.DocumentCapabilitiesOptions.FloatingObjectsAllowed;
		}
		protected override bool CanModifyModel(IntervalCommandState stateObject) {
			return PieceTable.CanEditRange(stateObject.Position, stateObject.Length);
		}
	}
	#endregion

	#region IModelModifier
	/// <summary>
	/// Base class for modifiers that act on a position-and-length interval. Modify converts the raw
	/// client value through GetNewValue and passes it, with the interval, to ModifyCore. CanModify
	/// only checks that the range is editable.
	/// </summary>
	abstract public class IntervalModelModifier<T> : IModelModifier<IntervalCommandState> {
		public IntervalModelModifier(PieceTable pieceTable) {
			this.PieceTable = pieceTable;
		}
		protected PieceTable PieceTable { get; private set; }
		public void Modify(IntervalCommandState stateObject) {
			ModifyCore(stateObject.Position, stateObject.Length, GetNewValue(stateObject.Value));
		}
		public bool CanModify(IntervalCommandState stateObject) {
			return PieceTable.CanEditRange(stateObject.Position, stateObject.Length);
		}
		/// <summary>
		/// The default conversion is a plain cast, so the client value must already be of type T or
		/// an InvalidCastException follows; subclasses override this to convert.
		/// </summary>
		protected virtual T GetNewValue(object value) {
			return (T)value;
		}
		protected abstract void ModifyCore(DocumentLogPosition position, int length, T value);
	}
	/// <summary>
	/// Narrows the interval to a single anchor run and hands its Shape to ModifyPropertyCore, so
	/// each subclass only has to set one property.
	/// </summary>
	abstract class ShapePropertyModelModifier<T> : IntervalModelModifier<T> {
		public ShapePropertyModelModifier(DevExpress.XtraRichEdit.Model.PieceTable pieceTable)
			: base(pieceTable) {
		}
		protected override void ModifyCore(DocumentLogPosition logPosition, int length, T value) {
			// The same one-position rule as the size command applies: the interval must be exactly
			// the anchor run.
			if(length != 1)
				Exceptions.ThrowArgumentException("length", length);
			RunIndex runIndex = PieceTable.FindRunInfo(logPosition, length).Start.RunIndex;
			FloatingObjectAnchorRun anchorRun = (FloatingObjectAnchorRun)PieceTable.Runs[runIndex];
			Shape shape = anchorRun.Shape;
			ModifyPropertyCore(shape, value);
		}
		protected abstract void ModifyPropertyCore(Shape shape, T value);
	}
	#endregion
	#region modifiers
	class ShapeFillColorModifier : ShapePropertyModelModifier<Color> {		
		public ShapeFillColorModifier(DevExpress.XtraRichEdit.Model.PieceTable pieceTable)
			: base(pieceTable) {
		}
		protected override void ModifyPropertyCore(Shape shape, Color value) {
			shape.FillColor = value;
		}
		/// <summary>
		/// The client sends the color as a single int in ARGB form. It is unboxed with a direct
		/// cast, so a boxed value of any other numeric type throws.
		/// </summary>
		protected override Color GetNewValue(object obj) {
			return ExportHelper.GetColorFromArgb((int)obj); 
		}
	}
	class ShapeOutlineColorModifier : ShapePropertyModelModifier<Color> {
		public ShapeOutlineColorModifier(DevExpress.XtraRichEdit.Model.PieceTable pieceTable)
			: base(pieceTable) {
		}
		protected override void ModifyPropertyCore(Shape shape, Color value) {
			shape.OutlineColor = value;
		}
		protected override Color GetNewValue(object obj) {
			return ExportHelper.GetColorFromArgb((int)obj);
		}
	}
	/// <summary>
	/// There is no GetNewValue override, so the client value must already be a boxed int.
	/// </summary>
	class ShapeOutlineWidthModifier : ShapePropertyModelModifier<int> {
		public ShapeOutlineWidthModifier(DevExpress.XtraRichEdit.Model.PieceTable pieceTable)
			: base(pieceTable) {
		}
		protected override void ModifyPropertyCore(Shape shape, int value) {
			shape.OutlineWidth = value;
		}
	}
	#endregion
	class ChangeShapePropertyCommand : WebRichEditPropertyStateBasedCommand<IntervalCommandState, JSONShapeProperty> {
		public ChangeShapePropertyCommand(CommandManager commandManager, Hashtable parameters)
			: base(commandManager, parameters) {
		}
		public override CommandType Type {
			get { return CommandType.ChangeAnchoredObjectShapeProperty; }
		}
		#region modifiers
		/// <summary>
		/// Maps each supported shape property to a factory that takes the current piece table. A
		/// new modifier is built on every call, so no modifier state is carried between commands.
		/// </summary>
		static Dictionary<JSONShapeProperty, JSONPieceTableModifier<IntervalCommandState>> modifiers =
			new Dictionary<JSONShapeProperty,JSONPieceTableModifier<IntervalCommandState>> {
				{ JSONShapeProperty.FillColor, (pieceTable) => new ShapeFillColorModifier(pieceTable) },
				{ JSONShapeProperty.OutlineColor, (pieceTable) => new ShapeOutlineColorModifier(pieceTable) },
				{ JSONShapeProperty.OutlineWidth, (pieceTable) => new ShapeOutlineWidthModifier(pieceTable) },
			};
		#endregion

		protected override bool IsEnabled()	{
			return Client.DocumentCapabilitiesOptions.FloatingObjectsAllowed;
		}
		protected override IModelModifier<IntervalCommandState> CreateModifier(JSONShapeProperty property) {
			JSONPieceTableModifier<IntervalCommandState> creator;
			// A property with no entry in the map throws ArgumentException instead of being
			// ignored.
			if(!modifiers.TryGetValue(property, out creator))
				throw new System.ArgumentException();
			return creator(PieceTable);
		}
	}

	#region InsertAnchoredObjectCommandBase
	abstract partial class InsertAnchoredObjectCommandBase : WebRichEditUpdateModelCommandBase {
		public InsertAnchoredObjectCommandBase(CommandManager commandManager, Hashtable parameters)
			: base(commandManager, parameters) {
		}
		protected override bool IsEnabled() {
			return true;
		}
		/// <summary>
		/// IsEnabled always returns true, so for insertion the floating-objects gate is applied
		/// here as operation validity instead.
		/// </summary>
		protected override bool IsValidOperation() {
			return Manager.Client.DocumentCapabilitiesOptions.FloatingObjectsAllowed;
		}
		/// <summary>
		/// Checks a zero-length range at the insertion point, because the object does not exist
		/// there yet.
		/// </summary>
		protected override bool CanModifyModel() {
			return PieceTable.CanEditRange(GetLogPosition(), 0);
		}
		protected DocumentLogPosition GetLogPosition() {
			// The position arrives as an int in the server parameters and is wrapped as a
			// DocumentLogPosition; both the editability check and the insertion use it.
			return new DocumentLogPosition(JSONImportHelper.HtValue<int>(ServerParameters, JSONInsertFloatingObjectCommandInfo.Position));
		}
	}
	#endregion

	#region InsertAnchoredPictureCommand
	class InsertAnchoredPictureCommand : InsertAnchoredObjectCommandBase {
		public InsertAnchoredPictureCommand(CommandManager commandManager, Hashtable parameters)
			: base(commandManager, parameters) {
		}
		public override CommandType Type { get { return CommandType.InsertAnchoredPicture; } }
		protected override void PerformModifyModel() {
			Hashtable size = JSONImportHelper.HtValue<Hashtable>(ServerParameters, JSONInsertFloatingObjectCommandInfo.Size);
			Hashtable scale = JSONImportHelper.HtValue<Hashtable>(size, JSONPictureSize.Scale);
			// Scale values are percentages rounded to whole numbers and later divided by 100
			// before UpdateScale, so 150 becomes a factor of 1.5.
			double scaleWidth = Convert.ToInt32(JSONImportHelper.HtDouble(scale, JSONSize.Width));
			double scaleHeight = Convert.ToInt32(JSONImportHelper.HtDouble(scale, JSONSize.Height));
			int rotation = Convert.ToInt32(JSONImportHelper.HtDouble(size, JSONAnchorInlineBaseSize.Rotation));
			bool lockAspectRatio = JSONImportHelper.HtBool(size, JSONAnchorInlineBaseSize.LockAspectRatio);
			int imageCacheId = JSONImportHelper.HtValue<int>(ServerParameters, JSONInsertFloatingObjectCommandInfo.ImageCacheId);
			Hashtable floatingObjectInfo = JSONImportHelper.HtValue<Hashtable>(ServerParameters, JSONInsertFloatingObjectCommandInfo.AnchorInfo);
			// The picture is taken from the document's image cache by the id the client sent.
			OfficeImage image = DocumentModel.ImageCache.GetImageByKey(imageCacheId);
			// The new run is read back from LastInsertedFloatingObjectAnchorRunInfo, so no other
			// anchor insertion may come between these two calls.
			PieceTable.InsertFloatingObjectAnchor(GetLogPosition(), true);
			FloatingObjectAnchorRun anchorRun = PieceTable.LastInsertedFloatingObjectAnchorRunInfo.Run;
			anchorRun.SetContent(new PictureFloatingObjectContent(anchorRun, image));
			// The anchor hashtable is converted to a FloatingObjectInfo and copied onto the run.
			// This happens inside the update bracket, together with rotation, scale and the
			// aspect-ratio lock.
			FloatingObjectInfo info = AnchorInfoExporter.FromHashtable(floatingObjectInfo);
			FloatingObjectProperties properties = anchorRun.FloatingObjectProperties;
			properties.BeginUpdate();
			SetAnchorInfoProperties(anchorRun, info);
			anchorRun.Shape.Rotation = rotation;
			anchorRun.UpdateScale((float)(scaleWidth / 100), (float)(scaleHeight / 100));
			properties.LockAspectRatio = lockAspectRatio;
			properties.EndUpdate();
		}
	}
	#endregion

	#region InsertFloatingTextBoxCommand
	/// <summary>
	/// Inserts an anchored text box at the sent position, gives it text box content, applies the
	/// anchor info and sets a default black outline.
	/// </summary>
	class InsertFloatingTextBoxCommand : InsertAnchoredObjectCommandBase {
		public InsertFloatingTextBoxCommand(CommandManager commandManager, Hashtable parameters)
			: base(commandManager, parameters) {
		}
		public override CommandType Type { get { return CommandType.InsertAnchoredTextBox; } }
		protected override void PerformModifyModel() {
			Hashtable floatingObjectInfo = JSONImportHelper.HtValue<Hashtable>(
				ServerParameters, JSONInsertFloatingObjectCommandInfo.AnchorInfo);
			// The default outline width is 0.75 points converted to model units and truncated to
			// an int.
			int width = ((int)PieceTable.DocumentModel.UnitConverter.PointsToModelUnitsF(0.75f));
			PieceTable.InsertFloatingObjectAnchor(GetLogPosition());
			FloatingObjectAnchorRun anchorRun = PieceTable.LastInsertedFloatingObjectAnchorRunInfo.Run;
			// The content type must be resolved before the content object is built, because the
			// constructor takes it.
			TextBoxContentType type = GetContentType();
			TextBoxFloatingObjectContent content = new TextBoxFloatingObjectContent(anchorRun, type);
			anchorRun.SetContent(content);
			FloatingObjectInfo info = AnchorInfoExporter.FromHashtable(floatingObjectInfo);
			SetAnchorInfoProperties(anchorRun, info);
			anchorRun.Shape.OutlineWidth = width;
			anchorRun.Shape.OutlineColor = System.Drawing.Color.Black;
		}
		/// <summary>
		/// Looks up the text box's own piece table by the sub-document id from the client. If no
		/// piece table has that id, the content type is built from the document model instead.
		/// </summary>
		TextBoxContentType GetContentType() {
			int innerSubDocId = JSONImportHelper.HtValue<int>(
				ServerParameters, JSONInsertFloatingObjectCommandInfo.SubDocId);
			PieceTable textBoxPieceTable = DocumentModel.GetPieceTables(true)
				.Where(p => p.Id == innerSubDocId).FirstOrDefault();
			if(textBoxPieceTable == null) 
				return new TextBoxContentType(DocumentModel);
			return new TextBoxContentType(textBoxPieceTable);
		}
	}
	#endregion
}
