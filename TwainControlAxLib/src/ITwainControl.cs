/*
 * Declares the control's dispatch interface, so every call through it goes by IDispatch. Each
 * property is reached by the DispId it carries, and the types it hands back (DeviceList,
 * BarcodeList, TwainValue) declare no members here, so they can only be passed on or used late
 * bound.
 */
using System;
using System.Runtime.InteropServices;

namespace TwainControlAxLib
{
	// The control's interface. The control's type library holds the real IID.
	[ComImport]
	[Guid("745AC1F9-E52F-4879-B10F-F5DC8053302D")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ITwainControl
	{
		/// <summary>
		/// DispIds 1 to 33 have to match the control's type library; a mismatched id reaches
		/// another member or fails when called.
		/// </summary>
		[DispId(1)]
		bool ShowUserInterface { get; set; }

		[DispId(2)]
		bool ShowProgress { get; set; }

		[DispId(3)]
		EnUnits Units { get; set; }

		[DispId(4)]
		DeviceList Devices { get; }

		[DispId(5)]
		bool SaveAspectRatio { get; set; }

		[DispId(6)]
		bool StretchImage { get; set; }

		[DispId(7)]
		int JPEGQuality { get; set; }

		[DispId(8)]
		int ImageWidth { get; }

		[DispId(9)]
		int ImageHeight { get; }

		[DispId(10)]
		bool FillBackground { get; set; }

		[DispId(11)]
		bool IsConnected { get; }

		[DispId(12)]
		bool IsOpened { get; }

		[DispId(13)]
		float ResolutionX { get; set; }

		[DispId(14)]
		float ResolutionY { get; set; }

		[DispId(15)]
		EnImageType ImageType { get; set; }

		[DispId(16)]
		double PDFPageWidth { get; set; }

		[DispId(17)]
		double PDFPageHeight { get; set; }

		[DispId(18)]
		EnUnits PDFMeasurementUnits { get; set; }

		[DispId(19)]
		BarcodeList Barcodes { get; }

		[DispId(20)]
		int BarcodeTypes { get; set; }

		[DispId(21)]
		double MaxWidth { get; }

		[DispId(22)]
		double MaxHeight { get; }

		[DispId(23)]
		double Brightness { get; set; }

		[DispId(24)]
		TwainValue BrightnessValues { get; }

		[DispId(25)]
		TwainValue XResolutionValues { get; }

		[DispId(26)]
		TwainValue YResolutionValues { get; }

		[DispId(27)]
		TwainValue UnitsValues { get; }

		[DispId(28)]
		double Contrast { get; set; }

		[DispId(29)]
		TwainValue ContrastValues { get; }

		[DispId(30)]
		double FrameLeft { get; set; }

		[DispId(31)]
		double FrameTop { get; set; }

		[DispId(32)]
		double FrameRight { get; set; }

		[DispId(33)]
		double FrameBottom { get; set; }

		/// <summary>
		/// -501 is the stock OLE BackColor id, and the uint holds an OLE_COLOR value.
		/// </summary>
		[DispId(-501)]
		uint BackColor { get; set; }

		/// <summary>
		/// -523 is the stock OLE Picture id, so the picture crosses as a stdole.IPictureDisp.
		/// </summary>
		[DispId(-523)]
		stdole.IPictureDisp Picture { get; set; }

		void SetPDFInformation(EnPDFInfoKey key, string info);

		void BarcodeScan();

		void BarcodeSetProperty(string propertyName, object propertyValue);

		object BarcodeGetProperty(string propertyName);

		void SetImageLayout(double left, double top, double right, double bottom);

		void SetCapabilityValue(int capability, object value, int valType);

		void SetLicense(string license);

		void AboutBox();

		void Connect(int deviceId);

		void Disconnect();

		/// <summary>
		/// AxTwainControl's parameterless overload passes 0 as timeOut, as the tests check.
		/// </summary>
		bool GetImage(int timeOut);

		/// <summary>
		/// AxTwainControl's one-argument overload passes 0 for width, height and both resolutions.
		/// </summary>
		void SaveImage(string fileName, int width, int height, float xRes, float yRes);

		void SavePDF(string fileName, string filePassword);
	}
}
