/*
 * Receives native SDK callbacks and turns each one into a managed object. The callbacks cover
 * ID-card, offline and live analysis events, picture streams, live video, playback and
 * configuration transfer. Event callbacks copy the native struct with Marshal.PtrToStructure and
 * the image bytes with Marshal.Copy, so the queued objects hold managed copies instead of the
 * callback's pointers; those objects go to an Add…LoadPicShowParam queue or to the play library.
 * InitCallBack must run before any SDK registration so the delegate fields exist. Login sets
 * loginID, which StartRealPlay and the talk-back methods check, and Logout stops recording, both
 * play ports and the three load subscriptions before logging out.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using sdk.cs.netmanager;
using sdk.cs.playmanager;

namespace FaceRecogMgr
{
	public partial class NetHandle
	{
		/// <summary>
		/// Handles ID-card events, registered through _fb_idcard_analyzaDataCallBack. For
		/// IDCARD_RECOGNIZE and FACE_AND_CARDS_COMPARE it fills an IDCardParam from the card info
		/// and the frame bytes and queues it with AddIDCardLoadPicShowParam. Any other eventType is
		/// ignored.
		/// </summary>
		public void IdCardDataCallBack(uint subscribeHandle, int eventType, System.IntPtr dataInfo, System.IntPtr buffer, int bufSize,
			System.IntPtr user, int sequence, System.IntPtr reserved)
		{
			if (eventType == (int)sdk.cs.netmanager.EM_EVENT.IDCARD_RECOGNIZE)
			{
				// dataInfo is read with the recognize-event layout only after the eventType check,
				// because reading it as the wrong struct type would misinterpret the native
				// memory.
				sdk.cs.netmanager.STU_EVENT_FACE_IDCARD_RECOGNIZE stuEvent = (sdk.cs.netmanager.STU_EVENT_FACE_IDCARD_RECOGNIZE)Marshal.PtrToStructure(dataInfo, typeof(sdk.cs.netmanager.STU_EVENT_FACE_IDCARD_RECOGNIZE));

				IDCardParam param = new IDCardParam();
				// The whole bufSize block is copied into a new managed array. A bufSize of 0 gives
				// an empty array and the copy moves nothing.
				param.buffer = new byte[bufSize];

				Marshal.Copy(buffer, param.buffer, 0, bufSize);
				param.size = bufSize;

				// ファイル名 氏名_文号
				param.file_name = string.Format("{0}_{1}", stuEvent.stuIDCardInfo.szName, stuEvent.stuIDCardInfo.szCode);

				param.name = stuEvent.stuIDCardInfo.szName;
				param.code = stuEvent.stuIDCardInfo.szCode;

				// Maps the sex enum to a display label: MALE gives 男, FEMALE gives 女, and any
				// other value gives 未知.
				param.sex = stuEvent.stuIDCardInfo.emSex == EM_SEX_TYPE.MALE ? "男" :
							stuEvent.stuIDCardInfo.emSex == EM_SEX_TYPE.FEMALE ? "女" : "未知";

				param.office = stuEvent.stuIDCardInfo.szOffice;
				param.addr = stuEvent.stuIDCardInfo.szAddress;

				// The profile picture is optional; with nProfilePicLen 0, neither personPic nor
				// personPicSize is assigned. With a length of 3, the bytes at offsets 0, 1 and 2
				// of ptrProfilePic are read one by one into personPic.
				if (0 < stuEvent.stuIDCardInfo.nProfilePicLen)
				{
					param.personPicSize = (int)stuEvent.stuIDCardInfo.nProfilePicLen;
					param.personPic = new byte[stuEvent.stuIDCardInfo.nProfilePicLen];
					for (int i = 0; i < stuEvent.stuIDCardInfo.nProfilePicLen; i++)
					{
						param.personPic[i] = Marshal.ReadByte(stuEvent.stuIDCardInfo.ptrProfilePic, i);
					}
				}

				AddIDCardLoadPicShowParam(param);

			}
			else if (eventType == (int)sdk.cs.netmanager.EM_EVENT.FACE_AND_CARDS_COMPARE)
			{
				// Same extraction as the recognize branch, but the card fields come from
				// stuCardInfo of the compare event instead of stuIDCardInfo.
				sdk.cs.netmanager.STU_EVENT_FACE_AND_CARDS_COMPARE cmpData =
					(sdk.cs.netmanager.STU_EVENT_FACE_AND_CARDS_COMPARE)Marshal.PtrToStructure(dataInfo,
					typeof(sdk.cs.netmanager.STU_EVENT_FACE_AND_CARDS_COMPARE));

				IDCardParam param = new IDCardParam();

				param.buffer = new byte[bufSize];
				param.size = bufSize;
				Marshal.Copy(buffer, param.buffer, 0, bufSize);

				// ファイル名 氏名_文号
				param.file_name = string.Format("{0}_{1}", cmpData.stuCardInfo.szName, cmpData.stuCardInfo.szCode);

				param.name = cmpData.stuCardInfo.szName;
				param.code = cmpData.stuCardInfo.szCode;

				param.sex = cmpData.stuCardInfo.emSex == sdk.cs.netmanager.EM_SEX_TYPE.MALE ? "男" :
							cmpData.stuCardInfo.emSex == sdk.cs.netmanager.EM_SEX_TYPE.FEMALE ? "女" : "未知";
				param.office = cmpData.stuCardInfo.szOffice;
				param.addr = cmpData.stuCardInfo.szAddress;
				if (0 < cmpData.stuCardInfo.nProfilePicLen)
				{
					param.personPic = new byte[cmpData.stuCardInfo.nProfilePicLen];
					for (int i = 0; i < cmpData.stuCardInfo.nProfilePicLen; i++)
					{
						param.personPic[i] = Marshal.ReadByte(cmpData.stuCardInfo.ptrProfilePic, i);
					}
				}

				AddIDCardLoadPicShowParam(param);
			}

		}
		/// <summary>
		/// Offline analysis callback, registered as _offline_analyzeDataCallBack. It handles six
		/// event types: face snap whole and part, face recognize whole and cutout, traffic pass and
		/// traffic pass cutout. For each it wraps the raw bytes and the decoded event struct in an
		/// OL_PARAMS and queues it with AddOfflineLoadPicShowParam. Any other event code is
		/// dropped.
		/// </summary>
		public void AnalyzeDataCallBack(uint subscribeHandle, int eventType, System.IntPtr dataInfo, System.IntPtr buffer, int bufSize,
			System.IntPtr user, int sequence, System.IntPtr reserved)
		{
			if (eventType == (int)sdk.cs.netmanager.EM_EVENT.FACE_SNAP_WHOLE)
			{
				sdk.cs.netmanager.STU_EVENT_FACE_SNAP_WHOLE stuEvent =
					(sdk.cs.netmanager.STU_EVENT_FACE_SNAP_WHOLE)Marshal.PtrToStructure(dataInfo,
					typeof(sdk.cs.netmanager.STU_EVENT_FACE_SNAP_WHOLE));

				OL_PARAMS param = new OL_PARAMS();

				param.buffer = new byte[bufSize];
				Marshal.Copy(buffer, param.buffer, 0, bufSize);
				param.size = bufSize;

				// Only one event member of the param is filled per call, so the type field is what
				// tells the members apart.
				param.type = EM_EVENT_SP_TYPE.FACE_SNAP_WHOLE;
				param.faceSnapWhole = stuEvent;

				AddOfflineLoadPicShowParam(param);
			}
			else if (eventType == (int)sdk.cs.netmanager.EM_EVENT.FACE_SNAP_PART)
			{
				sdk.cs.netmanager.STU_EVENT_FACE_SNAP_PART cur_Event =
					(sdk.cs.netmanager.STU_EVENT_FACE_SNAP_PART)Marshal.PtrToStructure(dataInfo,
					typeof(sdk.cs.netmanager.STU_EVENT_FACE_SNAP_PART));

				OL_PARAMS param = new OL_PARAMS();

				param.buffer = new byte[bufSize];
				Marshal.Copy(buffer, param.buffer, 0, bufSize);
				param.size = bufSize;

				param.type = EM_EVENT_SP_TYPE.FACE_SNAP_PART;
				param.faceSnapPart = cur_Event;

				AddOfflineLoadPicShowParam(param);

			}
			else if (eventType == (int)sdk.cs.netmanager.EM_EVENT.FACE_RECOGNIZE_WHOLE)
			{
				sdk.cs.netmanager.STU_EVENT_FACE_RECOGNIZE_WHOLE stuEvent =
					(sdk.cs.netmanager.STU_EVENT_FACE_RECOGNIZE_WHOLE)Marshal.PtrToStructure(dataInfo,
					typeof(sdk.cs.netmanager.STU_EVENT_FACE_RECOGNIZE_WHOLE));

				OL_PARAMS param = new OL_PARAMS();

				param.buffer = new byte[bufSize];
				Marshal.Copy(buffer, param.buffer, 0, bufSize);
				param.size = bufSize;

				param.type = EM_EVENT_SP_TYPE.FACE_RECOGNIZE_WHOLE;
				param.faceRecognizeWhole = stuEvent;

				AddOfflineLoadPicShowParam(param);
			}
			else if (eventType == (int)sdk.cs.netmanager.EM_EVENT.FACE_RECOGNIZE_CUTOUT)
			{
				sdk.cs.netmanager.STU_EVENT_FACE_RECOGNIZE_CUTOUT stuEvent =
					(sdk.cs.netmanager.STU_EVENT_FACE_RECOGNIZE_CUTOUT)Marshal.PtrToStructure(dataInfo,
					typeof(sdk.cs.netmanager.STU_EVENT_FACE_RECOGNIZE_CUTOUT));

				OL_PARAMS param = new OL_PARAMS();

				param.buffer = new byte[bufSize];
				Marshal.Copy(buffer, param.buffer, 0, bufSize);
				param.size = bufSize;

				param.type = EM_EVENT_SP_TYPE.FACE_RECOGNIZE_CUTOUT;
				param.faceRecognizeCutout = stuEvent;

				AddOfflineLoadPicShowParam(param);
			}
			else if (eventType == (int)sdk.cs.netmanager.EM_EVENT.TRAFFIC_PASS)
			{
				sdk.cs.netmanager.STU_EVENT_TRAFFIC_PASS cur_Event =
					(sdk.cs.netmanager.STU_EVENT_TRAFFIC_PASS)Marshal.PtrToStructure(dataInfo,
					typeof(sdk.cs.netmanager.STU_EVENT_TRAFFIC_PASS));

				OL_PARAMS param = new OL_PARAMS();

				param.buffer = new byte[bufSize];
				Marshal.Copy(buffer, param.buffer, 0, bufSize);
				param.size = bufSize;

				param.type = EM_EVENT_SP_TYPE.TRAFFIC_PASS;
				param.trafficPass = cur_Event;

				AddOfflineLoadPicShowParam(param);
			}
			else if (eventType == (int)sdk.cs.netmanager.EM_EVENT.TRAFFIC_PASS_CUTOUT)
			{
				sdk.cs.netmanager.STU_EVENT_TRAFFIC_PASS_CUTOUT cur_Event =
					(sdk.cs.netmanager.STU_EVENT_TRAFFIC_PASS_CUTOUT)Marshal.PtrToStructure(dataInfo,
					typeof(sdk.cs.netmanager.STU_EVENT_TRAFFIC_PASS_CUTOUT));

				OL_PARAMS param = new OL_PARAMS();

				param.buffer = new byte[bufSize];
				Marshal.Copy(buffer, param.buffer, 0, bufSize);
				param.size = bufSize;

				param.type = EM_EVENT_SP_TYPE.TRAFFIC_PASS_CUTOUT;
				param.trafficPassCutout = cur_Event;

				AddOfflineLoadPicShowParam(param);
			}
		}

		/// <summary>
		/// Real-time counterpart of AnalyzeDataCallBack, registered as _real_analyzeDataCallBack.
		/// It handles the same six event kinds but builds RL_PARAMS and queues them with
		/// AddRealLoadPicShowParam.
		/// </summary>
		public void SubscribeDataCallBack(uint subscribeHandle, int _eventType, System.IntPtr dataInfo, System.IntPtr buffer, int bufSize,
			System.IntPtr user, int sequence, System.IntPtr reserved)
		{
			// The raw code is cast straight to EM_EVENT_SP_TYPE and compared with its members,
			// while the other analyze callbacks compare against EM_EVENT values. An unmatched code
			// falls through every branch and nothing is queued.
			EM_EVENT_SP_TYPE eventType = (EM_EVENT_SP_TYPE)_eventType;

			if (EM_EVENT_SP_TYPE.FACE_SNAP_WHOLE == eventType)
			{
				sdk.cs.netmanager.STU_EVENT_FACE_SNAP_WHOLE cur_face =
					(sdk.cs.netmanager.STU_EVENT_FACE_SNAP_WHOLE)Marshal.PtrToStructure(dataInfo,
					typeof(sdk.cs.netmanager.STU_EVENT_FACE_SNAP_WHOLE));

				RL_PARAMS param = new RL_PARAMS();

				param.buffer = new byte[bufSize];
				Marshal.Copy(buffer, param.buffer, 0, bufSize);
				param.size = bufSize;

				param.type = EM_EVENT_SP_TYPE.FACE_SNAP_WHOLE;
				param.faceSnapWhole = cur_face;

				AddRealLoadPicShowParam(param);
			}
			else if (EM_EVENT_SP_TYPE.FACE_SNAP_PART == eventType)
			{
				sdk.cs.netmanager.STU_EVENT_FACE_SNAP_PART cur_Event =
					(sdk.cs.netmanager.STU_EVENT_FACE_SNAP_PART)Marshal.PtrToStructure(dataInfo,
					typeof(sdk.cs.netmanager.STU_EVENT_FACE_SNAP_PART));

				RL_PARAMS param = new RL_PARAMS();

				param.buffer = new byte[bufSize];
				Marshal.Copy(buffer, param.buffer, 0, bufSize);
				param.size = bufSize;

				param.type = EM_EVENT_SP_TYPE.FACE_SNAP_PART;
				param.faceSnapPart = cur_Event;

				AddRealLoadPicShowParam(param);

			}
			else if (EM_EVENT_SP_TYPE.FACE_RECOGNIZE_WHOLE == eventType)
			{
				sdk.cs.netmanager.STU_EVENT_FACE_RECOGNIZE_WHOLE stuEvent =
					(sdk.cs.netmanager.STU_EVENT_FACE_RECOGNIZE_WHOLE)Marshal.PtrToStructure(dataInfo,
					typeof(sdk.cs.netmanager.STU_EVENT_FACE_RECOGNIZE_WHOLE));

				RL_PARAMS param = new RL_PARAMS();

				param.buffer = new byte[bufSize];
				Marshal.Copy(buffer, param.buffer, 0, bufSize);
				param.size = bufSize;

				param.type = EM_EVENT_SP_TYPE.FACE_RECOGNIZE_WHOLE;
				param.faceRecognizeWhole = stuEvent;

				AddRealLoadPicShowParam(param);
			}
			else if (EM_EVENT_SP_TYPE.FACE_RECOGNIZE_CUTOUT == eventType)
			{
				sdk.cs.netmanager.STU_EVENT_FACE_RECOGNIZE_CUTOUT stuEvent =
					(sdk.cs.netmanager.STU_EVENT_FACE_RECOGNIZE_CUTOUT)Marshal.PtrToStructure(dataInfo,
					typeof(sdk.cs.netmanager.STU_EVENT_FACE_RECOGNIZE_CUTOUT));

				RL_PARAMS param = new RL_PARAMS();

				param.buffer = new byte[bufSize];
				Marshal.Copy(buffer, param.buffer, 0, bufSize);
				param.size = bufSize;

				param.type = EM_EVENT_SP_TYPE.FACE_RECOGNIZE_CUTOUT;
				param.faceRecognizeCutout = stuEvent;

				AddRealLoadPicShowParam(param);
			}
			else if (EM_EVENT_SP_TYPE.TRAFFIC_PASS == eventType)
			{
				sdk.cs.netmanager.STU_EVENT_TRAFFIC_PASS cur_Event =
					(sdk.cs.netmanager.STU_EVENT_TRAFFIC_PASS)Marshal.PtrToStructure(dataInfo,
					typeof(sdk.cs.netmanager.STU_EVENT_TRAFFIC_PASS));

				RL_PARAMS param = new RL_PARAMS();

				param.buffer = new byte[bufSize];
				Marshal.Copy(buffer, param.buffer, 0, bufSize);
				param.size = bufSize;

				param.type = EM_EVENT_SP_TYPE.TRAFFIC_PASS;
				param.trafficPass = cur_Event;

				AddRealLoadPicShowParam(param);
			}
			else if (EM_EVENT_SP_TYPE.TRAFFIC_PASS_CUTOUT == eventType)
			{
				sdk.cs.netmanager.STU_EVENT_TRAFFIC_PASS_CUTOUT cur_Event =
					(sdk.cs.netmanager.STU_EVENT_TRAFFIC_PASS_CUTOUT)Marshal.PtrToStructure(dataInfo,
					typeof(sdk.cs.netmanager.STU_EVENT_TRAFFIC_PASS_CUTOUT));

				RL_PARAMS param = new RL_PARAMS();

				param.buffer = new byte[bufSize];
				Marshal.Copy(buffer, param.buffer, 0, bufSize);
				param.size = bufSize;

				param.type = EM_EVENT_SP_TYPE.TRAFFIC_PASS_CUTOUT;
				param.trafficPassCutout = cur_Event;

				AddRealLoadPicShowParam(param);
			}
		}
		/// <summary>
		/// Picture-stream callback. command selects one of three stream structs: detect, recognize
		/// or manual snap. Each struct is accepted only when bufSize equals its marshalled size, so
		/// a payload of another size is ignored rather than misread. Each non-null picture pointer
		/// yields one CL_PARAMS, queued by AddCloudRealLoadPicShowParam, and bumps its counter in
		/// m_Params. totalImageNum is recomputed on every call, including ignored ones, and the
		/// method returns 1 on every path.
		/// </summary>
		public int NetPicStreamCallBackCV1(uint loginID, int command, System.IntPtr buffer, int bufSize, System.IntPtr user)
		{
			//抓拍照片
			if (command == (int)EM_REALINFO_TYPE.SUBSCRIBE_EVENT_TYPE)
			{
				if (bufSize == Marshal.SizeOf(typeof(FacePicStreamCV1)))
				{
					FacePicStreamCV1 picStruct = new FacePicStreamCV1();

					picStruct = (FacePicStreamCV1)Marshal.PtrToStructure(buffer, typeof(FacePicStreamCV1));

					// The full picture and the face cut-out are independent, and either pointer
					// may be zero, so one call can queue zero, one or two items.
					if (IntPtr.Zero != picStruct.pstFullPicData)
					{
						PicDataCV1 data = new PicDataCV1();
						data = (PicDataCV1)Marshal.PtrToStructure(picStruct.pstFullPicData, typeof(PicDataCV1));

						CL_PARAMS param = new CL_PARAMS();
						// iDataLen sets both the size of the managed array and the number of bytes
						// copied from pcPicData, so the copy fills the array exactly.
						param.buffer = new byte[data.iDataLen];

                        Array.Clear(param.buffer, 0, data.iDataLen);

                        Marshal.Copy(data.pcPicData, param.buffer, 0, data.iDataLen);

						param.size = data.iDataLen;

						param.type = EM_EVENT_SP_TYPE.FACE_SNAP_WHOLE;
						// The decoded PicDataCV1 is kept next to the bytes, but its pcPicData is
						// still a native pointer; only buffer holds a managed copy of the image.
						param.picDataCV1 = data;

						AddCloudRealLoadPicShowParam(param);

						// Full pictures and cut-outs are counted separately, and both counts feed
						// totalImageNum at the end.
						m_Params.detectFullImageNum++;
					}

					if (IntPtr.Zero != picStruct.pstFaceData)
					{
						FacePicDataCV1 data = new FacePicDataCV1();
						data = (FacePicDataCV1)Marshal.PtrToStructure(picStruct.pstFaceData, typeof(FacePicDataCV1));

						CL_PARAMS param = new CL_PARAMS();
						param.buffer = new byte[data.iDataLen];

                        Array.Clear(param.buffer, 0, data.iDataLen);

                        Marshal.Copy(data.pcPicData, param.buffer, 0, data.iDataLen);

						param.size = data.iDataLen;
						param.facePicDataCV1 = data;

						param.type = EM_EVENT_SP_TYPE.FACE_SNAP_PART;
                        AddCloudRealLoadPicShowParam(param);

						m_Params.detectCutOutImageNum++;
					}
				}
			}
			else if (command == (int)EM_REALINFO_TYPE.SUBSCRIBE_EVENT_TYPE_RECOGNIZE)
			{
				// In the recognize stream, the full picture is tagged FACE_RECOGNIZE_WHOLE and the
				// face FACE_RECOGNIZE_CUTOUT. They are counted in recognizeFullImageNum and
				// recognizeCutOutImageNum.
				if (bufSize == Marshal.SizeOf(typeof(FaceRecgPicStreamCV1)))
				{
					FaceRecgPicStreamCV1 picStruct = new FaceRecgPicStreamCV1();
					picStruct = (FaceRecgPicStreamCV1)Marshal.PtrToStructure(buffer, typeof(FaceRecgPicStreamCV1));

					if (IntPtr.Zero != picStruct.pstFullPicData)
					{
						PicDataCV1 data = new PicDataCV1();
						data = (PicDataCV1)Marshal.PtrToStructure(picStruct.pstFullPicData, typeof(PicDataCV1));

						CL_PARAMS param = new CL_PARAMS();
						param.buffer = new byte[data.iDataLen];

                        Array.Clear(param.buffer, 0, data.iDataLen);

                        Marshal.Copy(data.pcPicData, param.buffer, 0, data.iDataLen);

						param.size = data.iDataLen;

						param.type = EM_EVENT_SP_TYPE.FACE_RECOGNIZE_WHOLE;
						param.picDataCV1 = data;

						AddCloudRealLoadPicShowParam(param);

						m_Params.recognizeFullImageNum++;
					}

					if (IntPtr.Zero != picStruct.pstFaceData)
					{
						FaceRecgPicDataCV1 data = new FaceRecgPicDataCV1();
						data = (FaceRecgPicDataCV1)Marshal.PtrToStructure(picStruct.pstFaceData, typeof(FaceRecgPicDataCV1));

						CL_PARAMS param = new CL_PARAMS();
						param.buffer = new byte[data.iDataLen];

                        Array.Clear(param.buffer, 0, data.iDataLen);

                        Marshal.Copy(data.pcPicData, param.buffer, 0, data.iDataLen);

						param.size = data.iDataLen;
						param.faceRecgPicDataCV1 = data;

						param.type = EM_EVENT_SP_TYPE.FACE_RECOGNIZE_CUTOUT;

						AddCloudRealLoadPicShowParam(param);

						m_Params.recognizeCutOutImageNum++;
					}
				}
			}
			else if (command == (int)EM_REALINFO_TYPE.SUBSCRIBE_EVENT_TYPE_MANUALSNAP)
			{
				// A manual snap carries only a full picture. It is tagged FACE_SNAP_WHOLE like a
				// detection, so its type alone does not set it apart, but it is counted in
				// manualSnapImageNum.
				if (bufSize == Marshal.SizeOf(typeof(ManualSnapPicStreamCV1)))
				{
					ManualSnapPicStreamCV1 picStruct = new ManualSnapPicStreamCV1();

					picStruct = (ManualSnapPicStreamCV1)Marshal.PtrToStructure(buffer, typeof(ManualSnapPicStreamCV1));

					if (IntPtr.Zero != picStruct.pstFullPicData)
					{
						PicDataCV1 data = new PicDataCV1();
						data = (PicDataCV1)Marshal.PtrToStructure(picStruct.pstFullPicData, typeof(PicDataCV1));

						CL_PARAMS param = new CL_PARAMS();
						param.buffer = new byte[data.iDataLen];

                        Array.Clear(param.buffer, 0, data.iDataLen);

						Marshal.Copy(data.pcPicData, param.buffer, 0, data.iDataLen);

						param.size = data.iDataLen;

						param.type = EM_EVENT_SP_TYPE.FACE_SNAP_WHOLE;
						param.picDataCV1 = data;

						AddCloudRealLoadPicShowParam(param);

						m_Params.manualSnapImageNum++;
					}
				}
			}

			// Example: 3 detect full, 3 detect cut-out, 1 recognize full, 1 recognize cut-out and
			// 2 manual snaps give a totalImageNum of 10.
			m_Params.totalImageNum = m_Params.detectFullImageNum + m_Params.detectCutOutImageNum + m_Params.recognizeFullImageNum
				+ m_Params.recognizeCutOutImageNum + m_Params.manualSnapImageNum;
			return 1;
		}
		/// <summary>
		/// Live video data callback for the main window. It first calls m_Params.sl_RealPlayDataCb,
		/// if set, with m_ch, the play handle and dataType. It then passes the raw bytes to
		/// PlayMS_InputData on PlayPort.
		/// </summary>
		public void RealDataCallBack(uint realPlayHandle, int dataType, System.IntPtr buffer, int size, System.IntPtr user)
		{
			if (null != m_Params.sl_RealPlayDataCb)
				m_Params.sl_RealPlayDataCb(m_ch, realPlayHandle, dataType);


                PlayClient.PlayMS_InputData(PlayPort, buffer, (uint)size);
		}

		/// <summary>
		/// Same as RealDataCallBack but for the PTZ window's stream: there is no notification, and
		/// the bytes go to ptzPlayPort.
		/// </summary>
		public void PtzRealDataCallBack(uint realPlayHandle, int dataType, System.IntPtr buffer, int size, System.IntPtr user)
		{

                PlayClient.PlayMS_InputData(ptzPlayPort, buffer, (uint)size);

		}
		public void NetPlaybackPosCallBack(uint playHandle, int totalSize, int downLoadSize, System.IntPtr user)
		{

		}
		public int NetPlaybackDataCallBack(uint realPlayHandle, int dataType, System.IntPtr pBuffer, int bufSize, System.IntPtr user)
		{
			
            return 0;
		}
		/// <summary>
		/// Runs when the play library reports the end of a local file, and stops local playback.
		/// </summary>
		public void FileEndCallBack(int port, System.IntPtr user)
		{
			StopLocalPlayback();
		}
		/// <summary>
		/// 設定ファイル書き出しの進捗。downLoadSize が負なら終了(-1 完了、-2 失敗)で、cfgFilePos に残す。
		/// </summary>
		public void ExportCfg_LoadPosCallBack(uint playHandle, int totalSize, int downLoadSize, System.IntPtr user)
		{
			cfgFilePos = downLoadSize;
			if (0 > downLoadSize)
			{
				// On a terminal value, the session is stopped from inside its own progress
				// callback and exportHandle returns to 0.
				NetClient.Net_StopExportCfgFile(playHandle);
				exportHandle = 0;
			}
		}
		/// <summary>
		/// 設定ファイル取り込みの進捗。書き出しと同じく負の値で終了を表す。
		/// </summary>
		public void ImportCfg_LoadPosCallBack(uint playHandle, int totalSize, int downLoadSize, System.IntPtr user)
		{
			cfgFilePos = downLoadSize;
			if (0 > downLoadSize)
			{
				// Mirrors the export case: on a terminal value the import session is stopped and
				// importHandle returns to 0.
				NetClient.Net_StopImportCfgFile(playHandle);
				importHandle = 0;
			}
		}
		/// <summary>
		/// Progress for a multi-file download. A downLoadSize of uint.MaxValue marks completion: it
		/// shows a message, stops the download and returns before any ratio is computed. Otherwise
		/// dowloadMultiFilePos becomes a fraction; for example, 2500 of 10000 bytes gives 0.25.
		/// </summary>
		public void MultiFileDownLoadPosCallBack(uint downLoadHandle, uint fileID, uint fileTotalSize, uint downLoadSize, int nError,
			System.IntPtr user, System.IntPtr reserved)
		{
			if (uint.MaxValue == downLoadSize)
			{
				MessageBox.Show("下载文件完成！");
				StopDownloadMultiFiles();
				return;
			}
			dowloadMultiFilePos = (float)downLoadSize / (float)fileTotalSize;
		}
		/// <summary>
		/// Overload with a long handle and the same logic. The delegate construction in
		/// InitCallBack binds whichever overload matches the signature of
		/// fMultiFileDownLoadPosCallBack.
		/// </summary>
		public void MultiFileDownLoadPosCallBack(long downLoadHandle, uint fileID, uint fileTotalSize, uint downLoadSize, int nError, System.IntPtr user, System.IntPtr reserved)
		{
			if (uint.MaxValue == downLoadSize)
			{
				MessageBox.Show("下载文件完成！");
				StopDownloadMultiFiles();
				return;
			}
			dowloadMultiFilePos = (float)downLoadSize / (float)fileTotalSize;
		}
		/// <summary>
		/// Creates each SDK delegate once and stores it in a field. The fields keep the delegates
		/// reachable, so the garbage collector does not reclaim them while native code may still
		/// call them. Must run before any method that registers these fields, such as
		/// StartRealPlay.
		/// </summary>
		public void InitCallBack()
		{
			_disconnectCallBack = new fDisConnectCallBack(DisConnectCallBack);
			_reconnectCallBack = new fReConnectedCallBack(ReConnectCallBack);

			_realDataCallBack = new fRealplayDataCallBack(RealDataCallBack);
			_realDataCallBackPtz = new fRealplayDataCallBack(PtzRealDataCallBack);
			// The fAnalyzeDataCallBack delegate type is shared by three handlers: real-time
			// subscription, offline analysis and ID card.
			_real_analyzeDataCallBack = new fAnalyzeDataCallBack(SubscribeDataCallBack);
			_netPicStreamCallBackCV1 = new fNetPicStreamCallBackCV1(NetPicStreamCallBackCV1);
			_offline_analyzeDataCallBack = new fAnalyzeDataCallBack(AnalyzeDataCallBack);

			_fb_idcard_analyzaDataCallBack = new fAnalyzeDataCallBack(IdCardDataCallBack);

			_netPlaybackPosCallBack = new sdk.cs.netmanager.fLoadPosCallBack(NetPlaybackPosCallBack);
			_netPlaybackDataCallBack = new sdk.cs.netmanager.fDataCallBack(NetPlaybackDataCallBack);

			_exportcfg_loadpos_callback = new sdk.cs.netmanager.fLoadPosCallBack(ExportCfg_LoadPosCallBack);
			_importcfg_loadpos_callback = new sdk.cs.netmanager.fLoadPosCallBack(ImportCfg_LoadPosCallBack);

			_fileEndCallback = new sdk.cs.playmanager.fFileEndCallBack(FileEndCallBack);

			_multiFileDownLoadPosCallBack = new sdk.cs.netmanager.fMultiFileDownLoadPosCallBack(MultiFileDownLoadPosCallBack);
			_alarmInfoCallBack = new sdk.cs.netmanager.fAlarmInfoCallBack(AlarmInfoCallBack);
		}
		
		/// <summary>
		/// Interpolates between start and end: fpos 0 gives start and fpos 1 gives end. Example:
		/// 10:00:00 to 10:10:00 with fpos 0.25 gives 600 s × 0.25 = 150 s, so 10:02:30. Fractional
		/// seconds are dropped when copying back to STU_TIME. Field values outside the calendar
		/// range, such as month 0, make the DateTime constructor throw ArgumentOutOfRangeException.
		/// </summary>
		private STU_TIME GetMidTime(STU_TIME start, STU_TIME end, float fpos)
		{
			DateTime startTime = new DateTime((int)start.year, (int)start.month, (int)start.day, (int)start.hour, (int)start.minute, (int)start.second);
			DateTime endTime = new DateTime((int)end.year, (int)end.month, (int)end.day, (int)end.hour, (int)end.minute, (int)end.second);

			double secondsFromStart = endTime.Subtract(startTime).TotalSeconds * fpos;
			DateTime midDateTime = startTime.AddSeconds(secondsFromStart);

			return new STU_TIME()
			{
				year = (uint)midDateTime.Year,
				month = (uint)midDateTime.Month,
				day = (uint)midDateTime.Day,
				hour = (uint)midDateTime.Hour,
				minute = (uint)midDateTime.Minute,
				second = (uint)midDateTime.Second,
			};
		}

		/// <summary>
		/// Stores the connection details and logs in, with errorCode receiving the SDK error
		/// through ref. It returns false when loginID is not positive. After logging in, it reads
		/// the door week plan config into a temporary native buffer. Any exception from that read
		/// is swallowed, and both native buffers are freed in finally.
		/// </summary>
		public bool Login(string ip, int port, string username, string password)
		{
			Console.WriteLine("####NetHandle Login()");
			IP = ip;
			Port = port;
			UserName = username;
			Password = password;

				LoginID = NetClient.Net_LoginDevice(IP, Port, UserName, Password, IntPtr.Zero, ref errorCode);


			if (0 >= loginID)
			{
				return false;
			}
			IntPtr outPtr = IntPtr.Zero;
			// Allocated before the try so that finally frees it on every path. outPtr starts as
			// IntPtr.Zero, and FreeHGlobal on IntPtr.Zero does nothing, which covers a failure
			// before outPtr is allocated.
			IntPtr nLenRet = Marshal.AllocHGlobal(sizeof(int));

			try
			{
				int doorWeekSize = 	Marshal.SizeOf(typeof(STU_DOOR_CFG_GROUP_WEEK_PLAN));
				outPtr = Marshal.AllocHGlobal(doorWeekSize);
				
				GetDeviceCfg((uint)EM_CFGFUN.DOOR_WEEK_PLAN, 0, outPtr, (uint)doorWeekSize, nLenRet, (int)EM_CFG_TIMEOUT.CFG_TIMEOUT);
				STU_DOOR_CFG_GROUP_WEEK_PLAN weekInfo = (STU_DOOR_CFG_GROUP_WEEK_PLAN)Marshal.PtrToStructure(outPtr,
					typeof(STU_DOOR_CFG_GROUP_WEEK_PLAN));
			}
			catch
			{

			}
			finally
			{
				Marshal.FreeHGlobal(outPtr);
				Marshal.FreeHGlobal(nLenRet);
			}
			NetClient.Net_LastError();
			if (0 == LoginID)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Stops all streams first, then logs out only if loginID is nonzero and clears it, so a
		/// second call skips the logout. Returns true on every path.
		/// </summary>
		public bool Logout()
		{
			StopRecord();
			StopRealPlay(PlayPort);
			StopRealPlay(ptzPlayPort);
			StopRealLoad();
			StopOfflineLoad();
			StopRealLoadCloud();

			if (0 != loginID)
			{
				NetClient.Net_LogoutDevice(loginID);
				loginID = 0;
			}

			return true;
		}
		
		/// <summary>
		/// Requires a login. An already active playPort is stopped first, and the start is
		/// abandoned if that stop fails. It then takes a free port, opens it in stream mode and
		/// starts rendering into handle, then requests the device live stream; if Net_RealPlay
		/// returns 0, the port is stopped and false is returned. The data callback depends on the
		/// window: PlayHwnd gets RealDataCallBack, PtzPlayHwnd gets PtzRealDataCallBack, and any
		/// other handle gets none.
		/// </summary>
		public bool StartRealPlay(System.IntPtr handle, ref int playPort, EM_REALPLAY_STREAM_TYPE emRealStreamType)
		{
			if (0 == loginID)
			{
				Console.WriteLine("##############ログインしてない、ライブ再生を開始出来ない");
				return false;
			}

			if (0 < playPort)
			{
				Console.WriteLine("##############0 < playPort 播放状態");
				if (!StopRealPlay(playPort))
				{
					Console.WriteLine("##############停止ではない状態で、再生を開始出来ない");
					return false;
				}
			}


				// playPort is a ref argument, so the caller sees the port obtained here. A result
				// of 0 or less means no port was free.
				PlayClient.PlayMS_GetFreePort(ref playPort);

			
			if (0 >= playPort)
			{
				Console.WriteLine("##############0 >= playPort使えるPort存在なし");
				return false;
			}

				PlayClient.PlayMS_OpenStream(playPort, 52428800u);
				
				PlayClient.PlayMS_SetStreamOpenMode(playPort, 0u);
				// The port is opened and playing before the device stream starts, so the first
				// data callback already has a port to feed.
				PlayClient.PlayMS_Play(playPort, handle);

				realplayID = NetClient.Net_RealPlay(loginID, 0, IntPtr.Zero, emRealStreamType);
				var errCode = NetClient.Net_LastError();
				Console.WriteLine("##############Net_RealPlay失敗"+errCode);
				if (0 == realplayID)
				{
					Console.WriteLine("##############没播放");
					StopRealPlay(playPort);
					return false;
				}
				Console.WriteLine("##############句柄handle" + handle);
				if (handle == PlayHwnd)
				{
					NetClient.Net_SetRealDataCallBack(realplayID, _realDataCallBack, IntPtr.Zero);
			
				}
				else if (handle == PtzPlayHwnd)
				{
					NetClient.Net_SetRealDataCallBack(realplayID, _realDataCallBackPtz, IntPtr.Zero);
			
				}
			Console.WriteLine("##############延迟时间 200ms開始播放, 到达阈值 480ms开始稍微快放");
			PlayClient.PlayMS_SetDelayTime(playPort, 200, 480);

			return true;
		}

		/// <summary>
		/// Closes the given play port in order: stop, close the stream, then reset its source
		/// buffer. It then stops the device live stream if realplayID is set. realplayID is a
		/// single shared field, so stopping either port also ends the live stream it holds. Returns
		/// false only when Net_StopRealPlay fails, and realplayID then stays set.
		/// </summary>
		public bool StopRealPlay(int playPort)
		{
			if (0 < playPort)
			{
				
					PlayClient.PlayMS_Stop(playPort);
					PlayClient.PlayMS_CloseStream(playPort);
					PlayClient.PlayMS_ResetSourceBuffer(playPort);
				playPort = 0;
			}

			if (0 != realplayID)
			{
					if (!NetClient.Net_StopRealPlay(realplayID))
					{
						return false;
					}
					realplayID = 0;
			}

			return true;
		}

		/// <summary>
		/// Talk-back requires a login. It succeeds when the returned TalkBackID is nonzero, and
		/// _realAudioCallBack is passed as its audio callback.
		/// </summary>
		public bool StartTalkBack()
		{
			if (0 == loginID)
			{
				return false;
			}

			TalkBackID = NetClient.Net_StartTalkBack(loginID, 0, EM_REALAUDIO_STREAM_TYPE.NORMAL, _realAudioCallBack, IntPtr.Zero, 5000u, 0);
			return (0 != TalkBackID);
		}
		
		/// <summary>
		/// Returns false without calling the SDK when not logged in; otherwise returns the SDK's
		/// result for stopping TalkBackID.
		/// </summary>
		public bool StopTalkBack()
		{
			if (0 == loginID)
			{
				return false;
			}

			return NetClient.Net_StopTalkBack(TalkBackID);
		}

		/// <summary>
		/// Attaches _realAudioCallBack to the current talk-back session. The call is refused
		/// without a login or when TalkBackID is negative.
		/// </summary>
		public bool SetTalkBackCallBack()
		{
			if (0 == loginID)
			{
				return false;
			}
			if (0 > TalkBackID)
			{
				return false;
			}

			return NetClient.Net_SetTalkBackCallBack(TalkBackID, _realAudioCallBack, IntPtr.Zero);
		}
	}
}
