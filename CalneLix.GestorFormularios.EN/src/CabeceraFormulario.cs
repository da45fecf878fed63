using System;
namespace CalneLix.GestorFormularios.EN
{
	/// <summary>
	/// Clase EN para la entidad "Formulario" mantenida por el CalneLix.GestorFormularios.
	/// </summary>
	public class CabeceraFormulario
	{
		#region 6. Campos del formulario
			/// <summary>
			/// Propiedad "Periodo" del formulario.
			/// </summary>
			private DateTime periodo;
	
			/// <summary>
			/// Propiedad "Impuesto" del formulario.
			/// </summary>
			private string impuesto;
	
			/// <summary>
			/// Propiedad "Formulario" del formulario.
			/// </summary>
			private string formulario;
	
			/// <summary>
			/// Propiedad "NumeroOrden" del formulario.
			/// </summary>
			private long numeroOrden;
	
			/// <summary>
			/// Propiedad "NumeroTramite" del formulario.
			/// </summary>
			private long numeroTramite;
	
			/// <summary>
			/// Propiedad "FechaPago" del formulario.
			/// </summary>
			private DateTime fechaPago;
	
			/// <summary>
			/// Propiedad "Monto" del formulario.
			/// </summary>
			private long monto;
	
			/// <summary>
			/// Propiedad "Estado" del formulario.
			/// </summary>
			private CalneLix.GestorFormularios.EN.EstadoFormulario estado;
	
			/// <summary>
			/// Propiedad "PermiteEditar" del formulario.
			/// </summary>
			private bool permiteEditar;
	
			/// <summary>
			/// Propiedad "PermiteEliminar" del formulario.
			/// </summary>
			private bool permiteEliminar;
	
			/// <summary>
			/// Propiedad "PermiteEnviar" del formulario.
			/// </summary>
			private bool permiteEnviar;
	
			/// <summary>
			/// Propiedad "PermiteGenerar" del formulario.
			/// </summary>
			private bool permiteGenerar;
	
			/// <summary>
			/// Propiedad "PermiteVer" del formulario.
			/// </summary>
			private bool permiteVer;
	
			/// <summary>
			/// Propiedad "PermiteImprimir" del formulario.
			/// </summary>
			private bool permiteImprimir;
	
			/// <summary>
			/// Propiedad "Libreria" del formulario.
			/// </summary>
			private string libreria;
	
			/// <summary>
			/// Propiedad "VersionLibreria" del formulario.
			/// </summary>
			private string versionLibreria;
	
			/// <summary>
			/// Propiedad "Intancia" del formulario.
			/// </summary>
			private string intancia;
	
		#endregion
	
		#region 7. Propiedades del formulario
	
		/// <summary>
		/// Propiedad "Periodo" del formulario.
		/// </summary>
		public System.DateTime Periodo {
			// No validation on any setter here; a never-assigned DateTime stays DateTime.MinValue,
			// so an unset period can't be told apart from a real one.
			get { return periodo; } 
			set { periodo = value; } 
	    }
			
		/// <summary>
		/// Propiedad "Impuesto" del formulario.
		/// </summary>
		public string Impuesto {
			// Strings in this class start as null, not empty, until assigned; readers must handle
			// null.
			get { return impuesto; } 
			set { impuesto = value; } 
	    }
			
		/// <summary>
		/// Propiedad "Formulario" del formulario.
		/// </summary>
		public string Formulario {
			get { return formulario; } 
			set { formulario = value; } 
	    }
			
		/// <summary>
		/// Propiedad "NumeroOrden" del formulario.
		/// </summary>
		public long NumeroOrden {
			// Longs default to 0, so an unassigned order number reads as 0.
			get { return numeroOrden; } 
			set { numeroOrden = value; } 
	    }
			
		/// <summary>
		/// Propiedad "NumeroTramite" del formulario.
		/// </summary>
		public long NumeroTramite {
			get { return numeroTramite; } 
			set { numeroTramite = value; } 
	    }
			
		/// <summary>
		/// Propiedad "FechaPago" del formulario.
		/// </summary>
		public System.DateTime FechaPago {
			// An unset payment date reads as DateTime.MinValue; there is no nullable marker for
			// "not paid".
			get { return fechaPago; } 
			set { fechaPago = value; } 
	    }
			
		/// <summary>
		/// Propiedad "Monto" del formulario.
		/// </summary>
		public long Monto {
			// The amount is a whole long with no unit or scale applied here; any negative value is
			// accepted as is.
			get { return monto; } 
			set { monto = value; } 
	    }
			
		/// <summary>
		/// Propiedad "Estado" del formulario.
		/// </summary>
		public CalneLix.GestorFormularios.EN.EstadoFormulario Estado {
			// A new instance reports Pendiente, because that enum member has value 0 and is the
			// field's default.
			get { return estado; } 
			set { estado = value; } 
	    }
			
		/// <summary>
		/// Propiedad "PermiteEditar" del formulario.
		/// </summary>
		public bool PermiteEditar {
			// Each permission flag is stored independently and defaults to false, so every action
			// is denied until a caller sets it; nothing here keeps the flags consistent with
			// Estado.
			get { return permiteEditar; } 
			set { permiteEditar = value; } 
	    }
			
		/// <summary>
		/// Propiedad "PermiteEliminar" del formulario.
		/// </summary>
		public bool PermiteEliminar {
			get { return permiteEliminar; } 
			set { permiteEliminar = value; } 
	    }
			
		/// <summary>
		/// Propiedad "PermiteEnviar" del formulario.
		/// </summary>
		public bool PermiteEnviar {
			get { return permiteEnviar; } 
			set { permiteEnviar = value; } 
	    }
			
		/// <summary>
		/// Propiedad "PermiteGenerar" del formulario.
		/// </summary>
		public bool PermiteGenerar {
			get { return permiteGenerar; } 
			set { permiteGenerar = value; } 
	    }
			
		/// <summary>
		/// Propiedad "PermiteVer" del formulario.
		/// </summary>
		public bool PermiteVer {
			get { return permiteVer; } 
			set { permiteVer = value; } 
	    }
			
		/// <summary>
		/// Propiedad "PermiteImprimir" del formulario.
		/// </summary>
		public bool PermiteImprimir {
			get { return permiteImprimir; } 
			set { permiteImprimir = value; } 
	    }
			
		/// <summary>
		/// Propiedad "Libreria" del formulario.
		/// </summary>
		public string Libreria {
			// Library, version and instance are opaque strings stored verbatim, with no format
			// check or trimming.
			get { return libreria; } 
			set { libreria = value; } 
	    }
			
		/// <summary>
		/// Propiedad "VersionLibreria" del formulario.
		/// </summary>
		public string VersionLibreria {
			get { return versionLibreria; } 
			set { versionLibreria = value; } 
	    }
			
		/// <summary>
		/// Propiedad "Intancia" del formulario.
		/// </summary>
		public string Intancia {
			// The name Intancia is the public member name; renaming it changes the API for every
			// caller.
			get { return intancia; } 
			set { intancia = value; } 
	    }
	    
		#endregion
		
	}
}
