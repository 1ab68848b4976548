Attribute VB_Name = "Module1"
Option Explicit

' Sums the order lines of a sheet.
Public Function OrderTotal(ByVal quantity As Long, ByVal price As Double) As Double
    OrderTotal = quantity * price
End Function

Public Sub ShowTotal()
    Dim total As Double
    
' TODO: read the quantity from the sheet
    total = OrderTotal(3, 9.5)
    Debug.Print "Total: " & total
End Sub
