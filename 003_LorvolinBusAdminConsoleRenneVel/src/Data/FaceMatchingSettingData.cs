/*
 * Holds one face-matching setting and writes it as a fixed-layout byte block at the start of a
 * memory-mapped file. The constructor turns imageMaxSize into a byte count and computes the block
 * size once. SaveDataToSharedMemory lays every field at a fixed offset, reserving full-size image
 * and feature slots, so each field's position is independent of the data actually present. Setting
 * SelectedImageData or Feature also updates its length field. Errors during saving are logged and
 * swallowed.
 */
using System;
using System.IO;
using System.IO.MemoryMappedFiles;
using System.Runtime.InteropServices;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Data
{
    public class FaceMatchingSettingData
    {
        /// <summary>
        /// imageMaxSize is multiplied by this, so it counts units of 1 MiB.
        /// </summary>
        const int MAX_SELECTED_IMAGE_LENGTH_UNIT = 1024 * 1024;

        const int MAX_FEATURE_DATA_LENGTH = 1024;
        private string m_macAddress = "";

        bool m_isDataSaved;
        public string MacAddress { get { return m_macAddress; } set { m_macAddress = value; } }
        public bool IsDataSaved { get { return m_isDataSaved; } set { m_isDataSaved = value; } }

        //スコア閾値
        double m_scoreThreshold;
        public double ScoreThreshold { get { return m_scoreThreshold; } set { m_scoreThreshold = value; } }


        //選択画像データ長
        int m_maxSelectedImageLength;
        int m_selectedImageLength;
        public int SelectedImageLength { get { return m_selectedImageLength; } set { m_selectedImageLength = value; } }

        //選択画像データ
        byte[] m_selectedImageData;
        public string SelectedImageData{

            get
            {
                if (m_selectedImageData != null)
                {
                    // Bytes are decoded back with the system default encoding, the same one the
                    // setter uses to encode.
                    return System.Text.Encoding.Default.GetString(m_selectedImageData);
                }
                return string.Empty;
            }
            set
            {
                if(value != null)
                {
                    m_selectedImageData = System.Text.Encoding.Default.GetBytes(value);
                    // The length counts encoded bytes, not string characters.
                    m_selectedImageLength = m_selectedImageData.Length;
                }else
                {
                    m_selectedImageData = null;
                    m_selectedImageLength = 0;
                }
            }
        }

        //特徴データ長
        int m_featureDataLength;
        public int FeatureDataLength { get { return m_featureDataLength; } set { m_featureDataLength = value; } }

        //特徴データ
        byte[] m_featureData;
        public byte[] Feature
        {
            get
            {
                return m_featureData;
            }
            set
            {
                m_featureData = value;
                if (m_featureData != null)
                {
                    m_featureDataLength = m_featureData.Length;
                }
                else
                {
                    m_featureDataLength = 0;
                }
            }
        }

        //関連してないがここで保存するの必要があると思うので
        //L2ノルム
        float m_l2Norm;
        public float L2Norm { get { return m_l2Norm; } set { m_l2Norm = value; } }
        //マスク判定
        bool m_maskJudgment;
        public bool MaskJudgment { get { return m_maskJudgment; } set { m_maskJudgment = value; } }
        //モデル選択
        int m_addModel;
        public int AddModel { get { return m_addModel; } set { m_addModel = value; } }

        int m_totalSize = 0;

        /// <summary>
        /// Setting this changes the buffer size SaveDataToSharedMemory allocates, since it reads
        /// m_totalSize.
        /// </summary>
        public int TotalSize
        {
            get
            {
                return  m_totalSize;
            }
            set
            {
                m_totalSize = value;
            }
        }
        //コンストラクタでImageMaxSizeを与える
        public FaceMatchingSettingData(int imageMaxSize) {

            m_maxSelectedImageLength = imageMaxSize * MAX_SELECTED_IMAGE_LENGTH_UNIT;
            // Example: imageMaxSize 2 gives 2,097,152 image bytes plus 1,056 fixed bytes, so
            // 2,098,208 in total.
            m_totalSize = getTotalSize();
        }

        int getTotalSize()
        {

            // Marshal.SizeOf counts each bool as 4 bytes, so the fixed fields sum to
            // 4+8+4+4+1024+4+4+4 = 1,056 bytes on top of the image slot.
            int total = 0;

            total += Marshal.SizeOf(this.IsDataSaved);
            total += Marshal.SizeOf(this.ScoreThreshold);
            total += Marshal.SizeOf(this.SelectedImageLength);
            total += m_maxSelectedImageLength;
            total += Marshal.SizeOf(this.FeatureDataLength);
            total += MAX_FEATURE_DATA_LENGTH;
            total += Marshal.SizeOf(this.L2Norm);
            total += Marshal.SizeOf(this.MaskJudgment);
            total += Marshal.SizeOf(this.AddModel);

            return total;
        }

        //保存前に呼んでください
        public void SaveDataToSharedMemory(MemoryMappedFile mmf)
        {
            //Exceptionは飲み込むという運用なので、エラーが出ても無視します
            //例外は飲み込んで処理を続けますが、処理してない場合もあるので注意してください

            try
            {

                if (mmf == null) {

                    return;
                }
                
                // The new array is zero-filled, so unused parts of the image and feature slots and
                // the bool padding stay zero.
                byte[] bytes = new byte[m_totalSize];
                // With max as the image slot size, offsets are 0 saved flag, 4 threshold, 12 image
                // length, 16 image, 16+max feature length, 20+max features, 1044+max L2 norm,
                // 1048+max mask, 1052+max model.
                int currentPoint = 0;

                //m_isDataSaved(FaceMatchingAddDialogで設定することになってたけど、入れておく)
                byte[] intBytes = BitConverter.GetBytes(this.IsDataSaved);
                Buffer.BlockCopy(intBytes, 0, bytes, currentPoint, intBytes.Length);
                // BitConverter wrote one byte, but the cursor moves 4 to match the size counted in
                // getTotalSize.
                currentPoint += Marshal.SizeOf<bool>(this.IsDataSaved);


                //m_scoreThreshold
                byte[] doubleBytes = BitConverter.GetBytes(this.ScoreThreshold);
                Buffer.BlockCopy(doubleBytes, 0, bytes, currentPoint, doubleBytes.Length);
                currentPoint += Marshal.SizeOf<double>(this.ScoreThreshold);

                //m_selectedImageLength
                byte[] selectedLengthBytes = BitConverter.GetBytes(this.SelectedImageLength);
                Buffer.BlockCopy(selectedLengthBytes, 0, bytes, currentPoint, selectedLengthBytes.Length);

                currentPoint += Marshal.SizeOf<int>(this.SelectedImageLength);

                //m_selectedImageData
                if (this.SelectedImageLength > 0)
                {
                    // This throw happens before anything reaches the mapped file, so the shared
                    // memory keeps its previous contents.
                    if (m_selectedImageData.Length > m_maxSelectedImageLength)
                    {
                        throw new InvalidOperationException("Selected image data exceeds the reserved image area.");
                    }
                    Buffer.BlockCopy(m_selectedImageData, 0, bytes, currentPoint, m_selectedImageData.Length);
                }

                // The cursor skips the whole reserved slot, not just the copied bytes, which keeps
                // every later offset fixed.
                currentPoint += m_maxSelectedImageLength;

                //m_featureData
                byte[] featureDataLengthBytes = BitConverter.GetBytes(this.FeatureDataLength);
                Buffer.BlockCopy(featureDataLengthBytes, 0, bytes, currentPoint, featureDataLengthBytes.Length);
                currentPoint += Marshal.SizeOf<int>(this.FeatureDataLength);

                if (this.FeatureDataLength > 0)
                {
                    // The feature bytes go into a slot of MAX_FEATURE_DATA_LENGTH bytes that
                    // starts right after the length field.
                    Buffer.BlockCopy(m_featureData, 0, bytes, currentPoint, m_featureData.Length);
                }

                currentPoint += MAX_FEATURE_DATA_LENGTH;


                //m_l2Norm
                byte[] l2NormBytes = BitConverter.GetBytes(this.L2Norm);
                Buffer.BlockCopy(l2NormBytes, 0, bytes, currentPoint, l2NormBytes.Length);
                currentPoint += Marshal.SizeOf<float>(this.L2Norm);

                //m_maskJudgment
                byte[] maskJudgmentBytes = BitConverter.GetBytes(this.MaskJudgment);
                Buffer.BlockCopy(maskJudgmentBytes, 0, bytes, currentPoint, maskJudgmentBytes.Length);
                currentPoint += Marshal.SizeOf<bool>(this.MaskJudgment);

                //m_addModel
                byte[] addModelBytes = BitConverter.GetBytes(this.AddModel);
                Buffer.BlockCopy(addModelBytes, 0, bytes, currentPoint, addModelBytes.Length);
                currentPoint += Marshal.SizeOf<int>(this.AddModel);


                // The view starts at offset 0 of the mapping, and only the first m_totalSize bytes
                // are overwritten; multi-byte values are in the machine's byte order from
                // BitConverter.
                var stream = mmf.CreateViewStream();
                var writer = new BinaryWriter(stream);
                writer.Write(bytes);
                writer.Close();
                stream.Close();

            }
            catch(Exception ex)
            {
                // The exception is logged with an empty message, and the caller gets no signal
                // that the save failed.
                Common.LogHelper.WriteLog(ex, "");

            }
        }


    }
}
