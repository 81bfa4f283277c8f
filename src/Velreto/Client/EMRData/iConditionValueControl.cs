/*
 * Contract for condition value controls: set and read back a response's display text, value and
 * type, and validate it.
 */
using System;

namespace Velreto.Client.EMRData
{
    /// <summary>
    /// 交换数据接口   条件的选择 值 类型
    /// </summary>
    public interface iConditionValueControl
    {
        void SetResponse(string Display, string Value, string Type);
        string GetResponseDisplay();
        string GetReponseValue();
        string GetResponseType();
        string IsValid();
    }
}
