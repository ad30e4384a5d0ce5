/*
 * Returns native frame-cut data as raw pointers, optionally alongside a material-count pointer.
 */
using std;

namespace TelnoFen
{
	internal interface ITelvotorFrameDataFactory
	{
		unsafe FrameCutData* GetTelvotorFrameCutData(int* materialCount);

		unsafe FrameCutData* GetTelvotorFrameCutData();
	}
}
