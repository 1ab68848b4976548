using System;
using System.Collections.Generic;
using System.Linq;

namespace LanneVel.Core
{
    /// <summary>
    /// VBA parametresi bilgisi
    /// </summary>
    public class VBAFunctionParameter
    {
        /// <summary>
        /// Parametre adı
        /// </summary>
        public string Name { get; set; } = string.Empty;

        /// <summary>
        /// Parametre tipi (String, Integer, Variant vb.)
        /// </summary>
        public string Type { get; set; } = string.Empty;

        /// <summary>
        /// İsteğe bağlı mı?
        /// </summary>
        public bool IsOptional { get; set; }

        /// <summary>
        /// Referans ile mi geçiliyor?
        /// </summary>
        public bool IsByRef { get; set; }

        /// <summary>
        /// Varsayılan değer
        /// </summary>
        public string DefaultValue { get; set; } = string.Empty;

        /// <summary>
        /// Açıklama anahtarı
        /// </summary>
        public string DescriptionKey { get; set; } = string.Empty;

        /// <summary>
        /// Parametre imzası
        /// </summary>
        public override string ToString()
        {
            string optional = IsOptional ? "Optional " : "";
            // Every parameter is written with an explicit passing mode, so ByVal appears even
            // where VBA would leave it implicit.
            string byRef = IsByRef ? "ByRef " : "ByVal ";
            // The default is appended whenever it is non-empty, even if IsOptional is false, and
            // its text is inserted as given without quoting. For example, "Title" of type String
            // with default "\"\"" gives "ByVal Title As String = \"\"".
            string defaultVal = !string.IsNullOrEmpty(DefaultValue) ? $" = {DefaultValue}" : "";
            return $"{optional}{byRef}{Name} As {Type}{defaultVal}";
        }
    }

    /// <summary>
    /// VBA yerleşik fonksiyon bilgisi
    /// </summary>
    public class VBABuiltInFunction
    {
        /// <summary>
        /// Fonksiyon adı (MsgBox, Len, Mid vb.)
        /// </summary>
        public string Keyword { get; set; } = string.Empty;

        /// <summary>
        /// Açıklama anahtarı (Localization için)
        /// </summary>
        public string DescriptionKey { get; set; } = string.Empty;

        /// <summary>
        /// Fonksiyon açıklaması
        /// </summary>
        public string Description { get; set; } = string.Empty;

        /// <summary>
        /// Dönüş tipi (String, Integer, Variant vb.)
        /// </summary>
        public string ReturnType { get; set; } = string.Empty;

        /// <summary>
        /// Parametreler listesi
        /// </summary>
        public List<VBAFunctionParameter> Parameters { get; set; } = new List<VBAFunctionParameter>();

        /// <summary>
        /// Fonksiyon kategorisi
        /// </summary>
        public VBAFunctionCategory Category { get; set; }

        /// <summary>
        /// Örnek kullanım
        /// </summary>
        public string Example { get; set; } = string.Empty;

        /// <summary>
        /// Fonksiyon imzasını döndürür
        /// </summary>
        public string GetSignature()
        {
            // string.Join over the list calls each parameter's ToString, so the parameter text
            // comes from VBAFunctionParameter.ToString. An empty list gives "Name() As Type", and
            // a null element is joined as an empty string.
            string parameters = string.Join(", ", Parameters);
            // ReturnType is always appended, so an empty value still yields a trailing " As ".
            return $"{Keyword}({parameters}) As {ReturnType}";
        }

        /// <summary>
        /// Fonksiyon imzasını döndürür
        /// </summary>
        public override string ToString()
        {
            // Lists and debug views show the full signature.
            return GetSignature();
        }
    }
}
