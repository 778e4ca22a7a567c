/*
 * Defines the serializable records for acts, act links, dictionaries, data sources and exam
 * results, plus a typed list for each record. Every record derives from IHDBaseInfo, which uses
 * reflection over the fields declared on the runtime type to print, compare and hash a record, so
 * adding a backing field changes all three at once. Most lists derive from IHDList, which prints
 * each element as a numbered block by passing its position to IHDBaseInfo.ToString(int). Data
 * contract serialization uses the properties marked DataMember, while printing and comparison read
 * the private m_ fields behind those properties.
 */
namespace TALLEREN.DataModel
{
    using System;

    #region IHD数据集合
    /// <summary>
    /// A list of records that prints one numbered block per element. An element that does not
    /// derive from IHDBaseInfo, such as a bed number, prints as its number and value.
    /// </summary>
    [Serializable]
    [System.Runtime.Serialization.CollectionDataContract]
    public class IHDList<Type> : System.Collections.Generic.List<Type>
    {
        /// <summary>
        /// Builds a header with the runtime type name and the count, a dashed rule, one block per
        /// element numbered from 1, and a closing rule. For an IHDActIndexInfoList holding two
        /// records, the header reads "IHDActIndexInfoList have 2 records" and every field line of
        /// the second record starts with "2.". An empty list prints only the header and the two
        /// rules.
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder r = new System.Text.StringBuilder();
            // GetType() returns the runtime class, so a named subclass prints its own name here. A
            // bare IHDList<int> would print the generic name "IHDList`1".
            r.AppendLine(string.Format("{0} have {1} records",
                this.GetType().Name, this.Count));
            r.AppendLine("-------------------------------------------------------------");
            // Numbering starts at 1 because ToString(int) treats 0 as "no prefix". Starting at 0
            // would print the first record's lines without any number.
            int nIndex = 1;
            foreach (Type t in this)
            {
                // The element type is not constrained, so the check happens per element at print
                // time. Any other element, such as a bed number of IHDBedNoList, prints as its
                // number and value: bed 3 in first place prints as "1.3".
                if (t is IHDBaseInfo)
                {
                    // The record's text already ends in a line break, and AppendLine adds another.
                    // This leaves a blank line between consecutive records. A record with no
                    // declared fields contributes only that blank line.
                    r.AppendLine((t as IHDBaseInfo).ToString(nIndex));
                }
                else
                {
                    // A null element in a list of reference types fails the is-check and lands
                    // here. string.Format renders null as empty, so it prints as just its number
                    // and a dot, such as "3.".
                    r.AppendLine(string.Format("{0}.{1}", nIndex, t));
                }
                nIndex++;
            }
            r.AppendLine("-------------------------------------------------------------");
            return r.ToString();
        }
    }

    /// <summary>
    /// A named subclass gives the integer list its own collection contract and a header that reads
    /// "IHDBedNoList have N records".
    /// </summary>
    [System.Runtime.Serialization.CollectionDataContract]
    public class IHDBedNoList : IHDList<System.Int32>
    {

    }
    #endregion

    #region 病历数据
    /// <summary>
    /// 所有IHD基类
    /// </summary>
    [Serializable]
    [System.Runtime.Serialization.DataContract]
    public class IHDBaseInfo
    {
        /// <summary>
        /// 重写ToString
        /// </summary>
        public override string ToString()
        {
            // Index 0 selects the unprefixed form, so a record printed on its own gives lines such
            // as "m_strActCode = A1". These lines name the backing fields, not the properties.
            return ToString(0);
        }

        /// <summary>
        /// Writes one line per field returned by GetDeclaredFields, in the order reflection returns
        /// them, which the runtime does not promise to be declaration order. Callers inside the
        /// assembly pass a positive index to number the lines, as IHDList does. A record with no
        /// declared fields yields an empty string.
        /// </summary>
        internal string ToString(int nIndex)
        {
            System.Text.StringBuilder r = new System.Text.StringBuilder();
            System.Reflection.FieldInfo[] fieldInfo = GetDeclaredFields();
            for (int n = 0; n < fieldInfo.GetLength(0); n++)
            {
                System.Reflection.FieldInfo fi = fieldInfo[n];
                // A Nullable field with no value boxes to null here. So an unset lActID or
                // dtActTime prints as NULL, the same as an unset string.
                object o = fi.GetValue(this);

                string strVal;
                if (o == null)
                {
                    strVal = "NULL";
                }
                else
                {
                    // Values use their own ToString, so DateTime values follow the current
                    // culture's format and show only whole seconds.
                    strVal = o.ToString();
                }

                string str;
                // With nIndex 2 and m_strActCode holding A1, the line is "2.m_strActCode = A1";
                // with nIndex 0 it is "m_strActCode = A1". Negative indexes also take the prefixed
                // form.
                if (nIndex != 0)
                {
                    str = string.Format("{0}.{1} = {2}", nIndex, fi.Name, strVal);
                }
                else
                {
                    str = string.Format("{0} = {1}", fi.Name, strVal);
                }
                r.AppendLine(str);
            }

            
            return r.ToString();
        }

        /// <summary>
        /// Two records are equal when they are the same reference, or when their runtime type names
        /// match and every declared field holds equal values. Two nulls in the same field count as
        /// equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            // object.Equals is reference equality here, so an instance compared with itself
            // returns before any reflection runs.
            if (base.Equals(obj))
            {
                return true;
            }
            if (obj == null)
            {
                return false;
            }
            // Only the simple type name is compared, without the namespace. The field values of
            // obj are then read through this type's FieldInfo objects.
            if (!this.GetType().Name.Equals(obj.GetType().Name))
            {
                return false;
            }
            // Uses the same fields as ToString, so inherited fields are not compared and static
            // fields are.
            System.Reflection.FieldInfo[] fieldInfo = GetDeclaredFields();
            // Stops at the first differing field. A type with no declared fields therefore
            // compares equal to any object with the same type name.
            foreach (System.Reflection.FieldInfo fi in fieldInfo)
            {
                object o1 = fi.GetValue(this);
                object o2 = fi.GetValue(obj);

                // Each value uses its own Equals: strings compare by content, and boxed DateTime,
                // Int64 and Int32 values compare by value.
                if ((o1 != null) && (o2 != null))
                {
                    if (!(o1.Equals(o2)))
                    {
                        return false;
                    }
                }
                else if ((o1 == null && o2 != null) || (o1 != null && o2 == null))
                {
                    return false;
                }
            }
            

            return true;
        }

        /// <summary>
        /// Records that are equal under Equals share a type name and equal field values, so they
        /// hash alike when the field types hash consistently with their Equals. The hash reads
        /// mutable fields, so changing a field of a record already used as a dictionary key or set
        /// member changes its hash.
        /// </summary>
        public override int GetHashCode()
        {
            // Combines the type name and the same fields that Equals compares.
            int nHash = this.GetType().Name.GetHashCode();
            System.Reflection.FieldInfo[] fieldInfo = GetDeclaredFields();
            foreach (System.Reflection.FieldInfo fi in fieldInfo)
            {
                object o = fi.GetValue(this);
                // With a type-name hash H and two fields, one hashing to 7 and one null, the
                // result is (H*31+7)*31+0. unchecked lets the multiplication wrap around instead
                // of throwing in a checked build.
                nHash = unchecked(nHash * 31 + (o == null ? 0 : o.GetHashCode()));
            }
            return nHash;
        }

        /// <summary>
        /// The fields that ToString prints and Equals and GetHashCode compare: those declared on
        /// the runtime type itself, instance and static, public and non-public.
        /// </summary>
        private System.Reflection.FieldInfo[] GetDeclaredFields()
        {
            // Every record class here derives directly from IHDBaseInfo, which declares no fields.
            // So for these types the result is exactly the m_ backing fields, and properties are
            // never read.
            return this.GetType().GetFields(
                System.Reflection.BindingFlags.DeclaredOnly |
                System.Reflection.BindingFlags.Instance |
                System.Reflection.BindingFlags.Static |
                System.Reflection.BindingFlags.Public |
                System.Reflection.BindingFlags.NonPublic);
        }

    }

    /// <summary>
    /// 所有IHD索引信息对应的类
    /// </summary>
    [Serializable]
    [System.Runtime.Serialization.DataContract]
    public class IHDActIndexInfo : IHDBaseInfo
    {
        /// <summary>
        /// When lActID is null, ToString prints NULL, Equals treats two null IDs as equal on this
        /// field, and GetHashCode adds 0 for it.
        /// </summary>
        private System.Nullable<System.Int64> m_lActID;
        /// <summary>
        /// A DataMember without a Name is serialized under the property name. Renaming the property
        /// changes the wire format, while renaming the m_ field changes only the ToString output.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public System.Nullable<System.Int64> lActID
        {
            get { return m_lActID; }
            set { m_lActID = value; }
        }

        private string m_strActClassCode;
        [System.Runtime.Serialization.DataMember]
        public string strActClassCode
        {
            get { return m_strActClassCode; }
            set { m_strActClassCode = value; }
        }
        
        private string m_strActSubClassCode;
        [System.Runtime.Serialization.DataMember]
        public string strActSubClassCode
        {
            get { return m_strActSubClassCode; }
            set { m_strActSubClassCode = value; }
        }
        
        private string m_strActCode;
        [System.Runtime.Serialization.DataMember]
        public string strActCode
        {
            get { return m_strActCode; }
            set { m_strActCode = value; }
        }
        
        private string m_strActDepict;
        [System.Runtime.Serialization.DataMember]
        public string strActDepict
        {
            get { return m_strActDepict; }
            set { m_strActDepict = value; }
        }
        
        /// <summary>
        /// DateTime compares by ticks, so two records whose act times differ below one second are
        /// unequal even though their printed text looks identical.
        /// </summary>
        private System.Nullable<System.DateTime> m_dtActTime;
        [System.Runtime.Serialization.DataMember]
        public System.Nullable<System.DateTime> dtActTime
        {
            get { return m_dtActTime; }
            set { m_dtActTime = value; }
        }
        
        /// <summary>
        /// Like dtActTime, this is nullable: an unset record time prints as NULL and matches only
        /// another unset value in Equals.
        /// </summary>
        private System.Nullable<System.DateTime> m_dtActRecordTime;
        [System.Runtime.Serialization.DataMember]
        public System.Nullable<System.DateTime> dtActRecordTime
        {
            get { return m_dtActRecordTime; }
            set { m_dtActRecordTime = value; }
        }

        private System.Nullable<System.DateTime> m_dtActLastModifyTime;
        [System.Runtime.Serialization.DataMember]
        public System.Nullable<System.DateTime> dtActLastModifyTime
        {
            get { return m_dtActLastModifyTime; }
            set { m_dtActLastModifyTime = value; }
        }

        private string m_strSubjectID;
        [System.Runtime.Serialization.DataMember]
        public string strSubjectID
        {
            get { return m_strSubjectID; }
            set { m_strSubjectID = value; }
        }
        
        private string m_strSubject;
        [System.Runtime.Serialization.DataMember]
        public string strSubject
        {
            get { return m_strSubject; }
            set { m_strSubject = value; }
        }
        
        private string m_strObjectID;
        [System.Runtime.Serialization.DataMember]
        public string strObjectID
        {
            get { return m_strObjectID; }
            set { m_strObjectID = value; }
        }

        private string m_strObject;
        [System.Runtime.Serialization.DataMember]
        public string strObject
        {
            get { return m_strObject; }
            set { m_strObject = value; }
        }
        
        private string m_strActLocation;
        [System.Runtime.Serialization.DataMember]
        public string strActLocation
        {
            get { return m_strActLocation; }
            set { m_strActLocation = value; }
        }

        private string m_strIndex1;
        [System.Runtime.Serialization.DataMember]
        public string strIndex1
        {
            get { return m_strIndex1; }
            set { m_strIndex1 = value; }
        }
        
        private string m_strIndex2;
        [System.Runtime.Serialization.DataMember]
        public string strIndex2
        {
            get { return m_strIndex2; }
            set { m_strIndex2 = value; }
        }
        
        private string m_strIndex3;
        [System.Runtime.Serialization.DataMember]
        public string strIndex3
        {
            get { return m_strIndex3; }
            set { m_strIndex3 = value; }
        }

        /// <summary>
        /// A nullable Int32, so a visit with no number is distinguishable from visit 0 in both
        /// printing and comparison.
        /// </summary>
        private System.Nullable<System.Int32> m_nVisitID;
        [System.Runtime.Serialization.DataMember]
        public System.Nullable<System.Int32> nVisitID
        {
            get { return m_nVisitID; }
            set { m_nVisitID = value; }
        }

        private System.Nullable<System.DateTime> m_dtVisitDate;
        [System.Runtime.Serialization.DataMember]
        public System.Nullable<System.DateTime> dtVisitDate
        {
            get { return m_dtVisitDate; }
            set { m_dtVisitDate = value; }
        }

        private string m_strActStatusCode;
        [System.Runtime.Serialization.DataMember]
        public string strActStatusCode
        {
            get { return m_strActStatusCode; }
            set { m_strActStatusCode = value; }
        }

        private string m_strActStatusDepict;
        [System.Runtime.Serialization.DataMember]
        public string strActStatusDepict
        {
            get { return m_strActStatusDepict; }
            set { m_strActStatusDepict = value; }
        }

        private string m_strActTitle;
        [System.Runtime.Serialization.DataMember]
        public string strActTitle
        {
            get { return m_strActTitle; }
            set { m_strActTitle = value; }
        }

        private string m_strActKeyWord;
        [System.Runtime.Serialization.DataMember]
        public string strActKeyWord
        {
            get { return m_strActKeyWord; }
            set { m_strActKeyWord = value; }
        }

        private System.Nullable<System.DateTime> m_dtActEndTime;
        [System.Runtime.Serialization.DataMember]
        public System.Nullable<System.DateTime> dtActEndTime
        {
            get { return m_dtActEndTime; }
            set { m_dtActEndTime = value; }
        }

        private string m_strHospitalID;
        [System.Runtime.Serialization.DataMember]
        public string strHospitalID
        {
            get { return m_strHospitalID; }
            set { m_strHospitalID = value; }
        }

        private string m_strHospitalName;
        [System.Runtime.Serialization.DataMember]
        public string strHospitalName
        {
            get { return m_strHospitalName; }
            set { m_strHospitalName = value; }
        }
    }

    /// <summary>
    /// 所有IHD连接信息对应的类
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class IHDActLinkObject : IHDBaseInfo
    {
        /// <summary>
        /// A plain bool rather than a Nullable, so an unset value prints as False instead of NULL.
        /// A freshly created object compares equal to one explicitly set to false.
        /// </summary>
        private bool m_bIsSourceAct;
        [System.Runtime.Serialization.DataMember]
        public bool bIsSourceAct
        {
            get { return m_bIsSourceAct; }
            set { m_bIsSourceAct = value; }
        }

        private string m_strLinkTypeCode;
        [System.Runtime.Serialization.DataMember]
        public string strLinkTypeCode
        {
            get { return m_strLinkTypeCode; }
            set { m_strLinkTypeCode = value; }
        }

        private string m_strLinkedActCode;
        [System.Runtime.Serialization.DataMember]
        public string strLinkedActCode
        {
            get { return m_strLinkedActCode; }
            set { m_strLinkedActCode = value; }
        }

        private string m_strIndex1;
        [System.Runtime.Serialization.DataMember]
        public string strIndex1
        {
            get { return m_strIndex1; }
            set { m_strIndex1 = value; }
        }

        private string m_strIndex2;
        [System.Runtime.Serialization.DataMember]
        public string strIndex2
        {
            get { return m_strIndex2; }
            set { m_strIndex2 = value; }
        }

        private string m_strIndex3;
        [System.Runtime.Serialization.DataMember]
        public string strIndex3
        {
            get { return m_strIndex3; }
            set { m_strIndex3 = value; }
        }
    }

    /// <summary>
    /// Derives from List rather than IHDList, so printing uses List's default ToString. That
    /// returns the type name instead of numbered records.
    /// </summary>
    [System.Runtime.Serialization.CollectionDataContract]
    public class IHDActLinkObjectList : System.Collections.Generic.List<IHDActLinkObject>
    {

    }

    /// <summary>
    /// 所有IHD连接信息对应的类
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class IHDActLinkInfo : IHDBaseInfo
    {
        /// <summary>
        /// The source and target IDs are nullable Int64 values, so a link may be stored with either
        /// end unset. Two links with the same code and both ends null compare as equal.
        /// </summary>
        private System.Nullable<System.Int64> m_lSourceActID;
        [System.Runtime.Serialization.DataMember]
        public System.Nullable<System.Int64> lSourceActID
        {
            get { return m_lSourceActID; }
            set { m_lSourceActID = value; }
        }

        private string m_strLinkTypeCode;
        [System.Runtime.Serialization.DataMember]
        public string strLinkTypeCode
        {
            get { return m_strLinkTypeCode; }
            set { m_strLinkTypeCode = value; }
        }

        private System.Nullable<System.Int64> m_lTargetActID;
        [System.Runtime.Serialization.DataMember]
        public System.Nullable<System.Int64> lTargetActID
        {
            get { return m_lTargetActID; }
            set { m_lTargetActID = value; }
        }
    }

    /// <summary>
    /// IHDActLinkInfoList and IHDActLinkList both hold IHDActLinkInfo, but as separate classes
    /// neither converts to the other. Moving data between them means copying elements.
    /// </summary>
    [System.Runtime.Serialization.CollectionDataContract]
    public class IHDActLinkInfoList : IHDList<IHDActLinkInfo>
    {

    }
    #endregion

    #region 数据字典管理
    /// <summary>
    /// 活动大类
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class IHDActClassDict : IHDBaseInfo
    {
        /// <summary>
        /// Dictionary records such as this compare by every field, so two entries with the same
        /// code but different names are unequal.
        /// </summary>
        private string m_strActClassCode;
        [System.Runtime.Serialization.DataMember]
        public string strActClassCode
        {
            get { return m_strActClassCode; }
            set { m_strActClassCode = value; }
        }

        private string m_strActClassName;
        [System.Runtime.Serialization.DataMember]
        public string strActClassName
        {
            get { return m_strActClassName; }
            set { m_strActClassName = value; }
        }
    }

    /// <summary>
    /// 活动小类
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class IHDActSubClassDict : IHDBaseInfo
    {
        private string m_strActSubClassCode;
        [System.Runtime.Serialization.DataMember]
        public string strActSubClassCode
        {
            get { return m_strActSubClassCode; }
            set { m_strActSubClassCode = value; }
        }

        private string m_strActSubClassName;
        [System.Runtime.Serialization.DataMember]
        public string strActSubClassName
        {
            get { return m_strActSubClassName; }
            set { m_strActSubClassName = value; }
        }

        private string m_strActClassCode;
        [System.Runtime.Serialization.DataMember]
        public string strActClassCode
        {
            get { return m_strActClassCode; }
            set { m_strActClassCode = value; }
        }
    }

    /// <summary>
    /// 活动字典
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class IHDActInfoDict : IHDBaseInfo
    {
        private string m_strActCode;
        [System.Runtime.Serialization.DataMember]
        public string strActCode
        {
            get { return m_strActCode; }
            set { m_strActCode = value; }
        }

        private string m_strActName;
        [System.Runtime.Serialization.DataMember]
        public string strActName
        {
            get { return m_strActName; }
            set { m_strActName = value; }
        }

        private string m_strActClassCode;
        [System.Runtime.Serialization.DataMember]
        public string strActClassCode
        {
            get { return m_strActClassCode; }
            set { m_strActClassCode = value; }
        }

        private string m_strActSubClassCode;
        [System.Runtime.Serialization.DataMember]
        public string strActSubClassCode
        {
            get { return m_strActSubClassCode; }
            set { m_strActSubClassCode = value; }
        }

        /// <summary>
        /// A nullable enum prints as the enum value's own text when set and NULL when unset. Equals
        /// compares the boxed enum values.
        /// </summary>
        private System.Nullable<IHDEnumActContentType> 
            m_eActContentType;
        [System.Runtime.Serialization.DataMember]
        public System.Nullable<IHDEnumActContentType> eActContentType
        {
            get { return m_eActContentType; }
            set { m_eActContentType = value; }
        }

        private string m_strActDataSourceID;
        [System.Runtime.Serialization.DataMember]
        public string strActDataSourceID
        {
            get { return m_strActDataSourceID; }
            set { m_strActDataSourceID = value; }
        }


    }

    /// <summary>
    /// 数据子字典
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class IHDDataSourceDict : IHDBaseInfo
    {
        /// <summary>
        /// Records of this type are matched to IHDDataSourceIndex entries and
        /// IHDActInfoDict.strActDataSourceID only by equal strings; nothing in these classes
        /// enforces the link.
        /// </summary>
        private string m_strDataSourceID;
        [System.Runtime.Serialization.DataMember]
        public string strDataSourceID
        {
            get { return m_strDataSourceID; }
            set { m_strDataSourceID = value; }
        }

        private string m_strDataSourceType;
        [System.Runtime.Serialization.DataMember]
        public string strDataSourceType
        {
            get { return m_strDataSourceType; }
            set { m_strDataSourceType = value; }
        }

        private string m_strDataSourceAddress;
        [System.Runtime.Serialization.DataMember]
        public string strDataSourceAddress
        {
            get { return m_strDataSourceAddress; }
            set { m_strDataSourceAddress = value; }
        }

        private string m_strAccessUser;
        [System.Runtime.Serialization.DataMember]
        public string strAccessUser
        {
            get { return m_strAccessUser; }
            set { m_strAccessUser = value; }
        }

        private string m_strAccessPwd;
        [System.Runtime.Serialization.DataMember]
        public string strAccessPwd
        {
            get { return m_strAccessPwd; }
            set { m_strAccessPwd = value; }
        }

        private string m_strDetailTarget;
        [System.Runtime.Serialization.DataMember]
        public string strDetailTarget
        {
            get { return m_strDetailTarget; }
            set { m_strDetailTarget = value; }
        }
    }

    /// <summary>
    /// 数据子字典索引列
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class IHDDataSourceIndex : IHDBaseInfo
    {
        /// <summary>
        /// Several index rows can share one strDataSourceID, and each row is a separate record with
        /// its own column, value and value type.
        /// </summary>
        private string m_strDataSourceID;
        [System.Runtime.Serialization.DataMember]
        public string strDataSourceID
        {
            get { return m_strDataSourceID; }
            set { m_strDataSourceID = value; }
        }

        private string m_strIndexCol;
        [System.Runtime.Serialization.DataMember]
        public string strIndexCol
        {
            get { return m_strIndexCol; }
            set { m_strIndexCol = value; }
        }

        private string m_strIndexVal;
        [System.Runtime.Serialization.DataMember]
        public string strIndexVal
        {
            get { return m_strIndexVal; }
            set { m_strIndexVal = value; }
        }

        private string m_strIndexValType;
        [System.Runtime.Serialization.DataMember]
        public string strIndexValType
        {
            get { return m_strIndexValType; }
            set { m_strIndexValType = value; }
        }

    }

    /// <summary>
    /// 连接字典
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class IHDActLinkDict : IHDBaseInfo
    {
        private string m_strActLinkTypeCode;
        [System.Runtime.Serialization.DataMember]
        public string strActLinkTypeCode
        {
            get { return m_strActLinkTypeCode; }
            set { m_strActLinkTypeCode = value; }
        }

        private string m_strActLinkTypeName;
        [System.Runtime.Serialization.DataMember]
        public string strActLinkTypeName
        {
            get { return m_strActLinkTypeName; }
            set { m_strActLinkTypeName = value; }
        }


    }
    #endregion

    [System.Runtime.Serialization.DataContract]
    public class IHDExamRecord : IHDBaseInfo
    {
        /// <summary>
        /// Exam records follow the same pattern as the other records: nullable date, string fields,
        /// and printing and comparison through the m_ fields.
        /// </summary>
        private string m_strExamID;
        [System.Runtime.Serialization.DataMember]
        public string strExamID
        {
            get { return m_strExamID; }
            set { m_strExamID = value; }
        }

        private string m_strExamCLASS;
        [System.Runtime.Serialization.DataMember]
        public string strExamCLASS
        {
            get { return m_strExamCLASS; }
            set { m_strExamCLASS = value; }
        }

        private System.Nullable<System.DateTime> m_dtExamDate;
        [System.Runtime.Serialization.DataMember]
        public System.Nullable<System.DateTime> dtExamDate
        {
            get { return m_dtExamDate; }
            set { m_dtExamDate = value; }
        }
        
        private string m_strExamItem;
        [System.Runtime.Serialization.DataMember]
        public string strExamItem
        {
            get { return m_strExamItem; }
            set { m_strExamItem = value; }
        }

        private string m_strExamDataType;
        [System.Runtime.Serialization.DataMember]
        public string strExamDataType
        {
            get { return m_strExamDataType; }
            set { m_strExamDataType = value; }
        }

    }

    /// <summary>
    /// Each named list subclass gives its element type a distinct collection contract and a
    /// readable header name. None of them add members.
    /// </summary>
    [System.Runtime.Serialization.CollectionDataContract]
    public class IHDActClassDictList : IHDList<IHDActClassDict>
    { }

    [System.Runtime.Serialization.CollectionDataContract]
    public class IHDActSubClassDictList : IHDList<IHDActSubClassDict>
    {
    }

    [System.Runtime.Serialization.CollectionDataContract]
    public class IHDActInfoDictList : IHDList<IHDActInfoDict>
    {
    }

    [System.Runtime.Serialization.CollectionDataContract]
    public class IHDDataSourceDictList : IHDList<IHDDataSourceDict>
    {
    }

    [System.Runtime.Serialization.CollectionDataContract]
    public class IHDDataSourceIndexList : IHDList<IHDDataSourceIndex>
    {

    }

    [System.Runtime.Serialization.CollectionDataContract]
    public class IHDActLinkDictList : IHDList<IHDActLinkDict>
    {
    }

    /// <summary>
    /// Same element type as IHDActLinkInfoList. The printed headers differ only in the type name.
    /// </summary>
    [System.Runtime.Serialization.CollectionDataContract]
    public class IHDActLinkList : IHDList<IHDActLinkInfo>
    {
    }

    [System.Runtime.Serialization.CollectionDataContract]
    public class IHDExamRecordList : IHDList<IHDExamRecord>
    {

    }

    /// <summary>
    ///  病历数据List
    /// </summary>
    [Serializable]
    [System.Runtime.Serialization.CollectionDataContract]
    public class IHDActIndexInfoList : IHDList<IHDActIndexInfo>
    {
    }

}
